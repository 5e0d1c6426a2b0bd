/*
 * Draws an on-screen FPS counter. Show finds or creates a GameObject named PerformanceDisplay and
 * puts this component on it. Update averages frame counts over fixed intervals, and OnGUI draws
 * the result on each GUI pass.
 */
using UnityEngine;

public class PerformanceDisplay : MonoBehaviour
{
    private const string DisplayName = "PerformanceDisplay";

    /// <summary>
    /// 每隔 itsTimerBetweenMeasurePoints 求一次平均值
    /// </summary>
    public float itsTimeBetweenMeasurePoints = 2;

    private float itsFPS;
    private int itsFrameCounter;
    private float itsLastMeasurePoint;
    public int itsFontSize = 30;
    public Color itsFontColor = Color.white;
    private GUIStyle itsStyleText;

    public static void Show()
    {
        GameObject temObj = GameObject.Find(DisplayName);

        if (null == temObj)
            temObj = new GameObject(DisplayName);

        GameObjectHelper.MakeComponentOnObject<PerformanceDisplay>(temObj);
    }

    void Start()
    {
        DontDestroyOnLoad(this);

        // The style is built once, so changing itsFontSize after Start has no effect; OnGUI tints
        // the white text with GUI.color.
        itsStyleText = new GUIStyle();
        itsStyleText.fontSize = itsFontSize;
        itsStyleText.normal.textColor = Color.white;
    }

    void Update()
    {
        this.itsFrameCounter++;

        if (Time.time - itsLastMeasurePoint > itsTimeBetweenMeasurePoints)
        {
            // Averages over the elapsed window: 120 frames in 2.05 s gives about 58.5 FPS, shown
            // as 58 after the int cast. The first window starts at time 0.
            itsFPS = itsFrameCounter / (Time.time - itsLastMeasurePoint);
            itsFrameCounter = 0;
            itsLastMeasurePoint = Time.time;
        }
    }

    void OnGUI()
    {
        GUI.color = itsFontColor;

        GUI.Label(new Rect(100f, 0f, 200f, 200f), GetString(), itsStyleText);
    }

    string GetString()
    {
        string temStrMemory = GetMemory();

        string temStrFPS = "FPS:" + (int)itsFPS;

        if (string.IsNullOrEmpty(temStrMemory))
        {
            return temStrFPS;
        }

        // Expects memory text with at least three parts separated by '-'. GetMemory returns an
        // empty string, so GetString returns only the FPS line.
        string[] array = temStrMemory.Split('-');

        return string.Format("{0} \n 总内存:{1} \n 可用内存:{2} \n 程序占用内存 : {3}", temStrFPS, SystemInfo.systemMemorySize, array[1], array[2]);
    }

    public string GetMemory()
    {
        string temStr = string.Empty;

        return temStr;
    }
}
