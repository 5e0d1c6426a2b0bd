using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// In-game log console: keeps the latest log lines while DebugTracer.OUTPUT_TO_GAME_CONSOLE is on
/// and draws them on screen.
/// </summary>
public class ConsoleWindow : MonoBehaviour
{
    private const string DisplayName = "ConsoleWindow";
    private const int MAX_LINE_COUNT = 20;

    private List<string> mLines = new List<string>();

    public static ConsoleWindow CreateConsoleWindow()
    {
        GameObject go = new GameObject(DisplayName);
        return go.AddComponent<ConsoleWindow>();
    }

    void OnEnable()
    {
        Application.logMessageReceived += OnLogMessage;
    }

    void OnDisable()
    {
        Application.logMessageReceived -= OnLogMessage;
    }

    void OnLogMessage(string condition, string stackTrace, LogType type)
    {
        if (!DebugTracer.OUTPUT_TO_GAME_CONSOLE)
        {
            return;
        }
        mLines.Add(condition);
        // Only the newest lines are kept.
        if (mLines.Count > MAX_LINE_COUNT)
        {
            mLines.RemoveAt(0);
        }
    }

    void OnGUI()
    {
        GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height), string.Join("\n", mLines.ToArray()));
    }
}
