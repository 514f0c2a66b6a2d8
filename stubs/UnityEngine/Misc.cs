// Stand-in for the Unity engine: time, logging, coroutine waits and the inspector's attributes.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The clock that the player loop sets each frame.
    /// </summary>
    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// Logging to the console; there is no renderer to draw lines on.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    /// <summary>
    /// Yielded by a coroutine to wait that many seconds of Time.time.
    /// </summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Puts an asset type in the editor's create menu.
    /// </summary>
    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }

    /// <summary>
    /// Hides a field in the inspector.
    /// </summary>
    public class HideInInspector : Attribute
    {
    }

    /// <summary>
    /// Saves a field with the scene or asset.
    /// </summary>
    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// Base of attributes that change how the inspector shows a field.
    /// </summary>
    public abstract class PropertyAttribute : Attribute
    {
    }

    /// <summary>
    /// A heading above a field in the inspector.
    /// </summary>
    public class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
