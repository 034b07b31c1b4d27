// A plain stand-in for the Unity engine (a host that is not rebuilt): the base of engine objects,
// the application's state and the console log.
using System;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        HideInInspector = 1,
        DontSave = 2
    }

    public class Object
    {
        private bool mDestroyed;
        public HideFlags hideFlags;

        public static void Destroy(Object obj)
        {
            obj.mDestroyed = true;
        }

        public static void DestroyImmediate(Object obj)
        {
            obj.mDestroyed = true;
        }

        /// <summary>
        /// False for null and for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.mDestroyed;
        }
    }

    public static class Application
    {
        /// <summary>
        /// The stand-in plays as a built player, never in the editor.
        /// </summary>
        public static bool isEditor
        {
            get { return false; }
        }
    }

    /// <summary>
    /// Messages go to standard output; errors and warnings to standard error.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void Log(object message, Object context)
        {
            Log(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogError(object message, Object context)
        {
            LogError(message);
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogWarning(object message, Object context)
        {
            LogWarning(message);
        }
    }
}
