// Stands in for the Unity engine: only the members this project calls.
using System;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public abstract class PropertyAttribute : Attribute
    {
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            Application.logMessageReceived?.Invoke(message.ToString(), Environment.StackTrace, LogType.Log);
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static LogCallback logMessageReceived;
    }

    public struct Rect
    {
    }

    public class GUIContent
    {
        public string text;
    }

    public static class GUI
    {
        public static string clicked;

        public static bool Button(Rect position, GUIContent content)
        {
            // Unity returns true on a user click; this stub instead compares the label text with
            // clicked.
            return content.text == clicked;
        }
    }
}
