/*
 * Exposes log, error and warning sinks as reassignable delegates, which the static constructor
 * wires to Unity's Debug methods. Assigning NoAction to a field silences that channel.
 */
using System;
using UnityEngine;

public class LoggerHelper
{
    public static System.Action<object> Log;
    public static System.Action<object> Error;
    public static System.Action<object> Warning;

    static LoggerHelper()
    {
        Log = NoAction;
        Error = NoAction;
        Warning = NoAction;

        Log = UnityEngine.Debug.Log;
        Error = UnityEngine.Debug.LogError;
        Warning = UnityEngine.Debug.LogWarning;
    }

    private static void NoAction(object msg)
    {
    }
}
