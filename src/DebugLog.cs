/*
 * Wraps Unity's Debug.Log, Debug.LogError and Debug.LogWarning, prefixing every message with the
 * local time and, for the Type overloads, the type name. Each level has three overloads that all
 * funnel into the one taking a context object. A message therefore reaches Unity as "[yyyy/MM/dd
 * HH:mm:ss] (TypeName) text".
 */
using System;
using UnityEngine;

public class DebugLog
{
    private static string GetNowTimeString()
    {
        string ret = "";
        DateTime nowTime = DateTime.Now;
        // Uses DateTime.Now, so the stamp is local time to whole seconds on a 24-hour clock,
        // followed by a space.
        ret = "[" + nowTime.ToString("yyyy/MM/dd HH:mm:ss") + "] ";
        return ret;
    }

    private static string GetClassName(Type type)
    {
        // Type.ToString gives the namespace-qualified name, for example "(System.String) ".
        string typeStr = type.ToString();
        string ret = "(" + typeStr + ") ";
        return ret;
    }

    public static void Log(object message)
    {
        Log(message, null);
    }

    public static void Log(Type type, object message)
    {
        string className = GetClassName(type);
        string info = className + message;
        Log(info, null);
    }

    /// <summary>
    /// message must not be null because ToString is called on it. The Type overloads add the type
    /// name in brackets after the time prefix.
    /// </summary>
    public static void Log(object message, UnityEngine.Object context)
    {
        string nowTimeString = GetNowTimeString();
        string info = nowTimeString + message.ToString();
        Debug.Log(info, context);
    }

    public static void Error(object message)
    {
        Error(message, null);
    }

    public static void Error(Type type, object message)
    {
        string className = GetClassName(type);
        string info = className + message;
        Error(info, null);
    }

    public static void Error(object message, UnityEngine.Object context)
    {
        string nowTimeString = GetNowTimeString();
        string info = nowTimeString + message.ToString();
        Debug.LogError(info, context);
    }

    public static void Warning(object message)
    {
        Warning(message, null);
    }

    public static void Warning(Type type, object message)
    {
        string className = GetClassName(type);
        string info = className + message;
        Warning(info, null);
    }

    public static void Warning(object message, UnityEngine.Object context)
    {
        string nowTimeString = GetNowTimeString();
        string info = nowTimeString + message.ToString();
        Debug.LogWarning(info, context);
    }
}
