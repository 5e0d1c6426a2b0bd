// The host's part, as the engine does on launch: makes the first scene's object with InitApp on it
// and runs the frame loop until Application.Quit, or for the number of frames given as the first argument.
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 0;
        new GameObject().AddComponent<InitApp>();
        Engine.Run(frames);
    }
}
