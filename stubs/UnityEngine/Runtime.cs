// Stand-in for the Unity engine: Time, Screen, Input, PlayerPrefs, Application, QualitySettings, GUI,
// Event, Debug, AndroidJavaObject, WaitForSeconds and RequireComponent. What happens outside the
// game (sound, quality, Android) is printed instead.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { A, C, D, R, S, W }

    public sealed class Time
    {
        public static float timeScale { get; set; } = 1f;

        // One frame is 0.02 s of game time.
        public static float deltaTime { get { return 0.02f * timeScale; } }

        // One physics step a frame, unscaled, as Unity's default.
        public static float fixedDeltaTime { get { return 0.02f; } }
    }

    public sealed class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public sealed class Input
    {
        public static bool GetKey(KeyCode key) { return Driver.down.Contains(key.ToString()); }
        public static bool GetKeyDown(KeyCode key) { return WentDown(key.ToString()); }
        public static bool GetKeyUp(KeyCode key) { return !GetKey(key) && Driver.wasDown.Contains(key.ToString()); }
        public static bool GetButtonDown(string buttonName) { return WentDown(buttonName); }

        // Held in this frame and not in the one before.
        static bool WentDown(string name) { return Driver.down.Contains(name) && !Driver.wasDown.Contains(name); }

        // In screen pixels from the bottom-left.
        public static Vector3 mousePosition { get { return Driver.mouse; } }
    }

    public sealed class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        // Read back from the file at the first use.
        internal static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FileName))
                    foreach (string line in File.ReadAllLines(FileName))
                    {
                        int at = line.LastIndexOf('=');
                        if (at <= 0) continue;
                        string key = line.Substring(0, at), text = line.Substring(at + 1);
                        if (text.Contains('.') && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) values[key] = f;
                        else if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) values[key] = i;
                    }
                return values;
            }
        }

        internal static string Text(object value)
        {
            return value is float f ? f.ToString("0.0#########", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static int GetInt(string key) { return Values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return Values.TryGetValue(key, out object v) && v is float f ? f : 0f; }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void SetFloat(string key, float value) { Values[key] = value; }
        public static void DeleteAll() { values = new Dictionary<string, object>(); }

        public static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + Text(pair.Value)));
        }
    }

    public sealed class Application
    {
        public static string loadedLevelName { get { return Driver.level; } }

        public static void LoadLevel(string name) { Driver.RequestLoad(name); }

        public static void LoadLevel(int index) { Driver.RequestLoad(index); }

        public static void Quit()
        {
            Driver.Print("[quit]");
            Driver.Quitted = true;
        }
    }

    public sealed class QualitySettings
    {
        static int level = 3;

        public static int GetQualityLevel() { return level; }

        public static void SetQualityLevel(int index)
        {
            level = index;
            Driver.Print("[quality] " + index);
        }
    }

    public class GUIStyle
    {
        public string name { get; set; } = "";
    }

    // Each call draws one control, recorded for the screen listing. A click goes to the first Button
    // drawn under it in the frame; the held mouse goes to the first RepeatButton under it.
    public class GUI
    {
        // A disabled control is drawn but takes no click.
        public static bool enabled { get; set; } = true;

        public static void Box(Rect position, string text) { Driver.Draw("Box", position, text, null); }

        public static void Box(Rect position, string text, GUIStyle style) { Driver.Draw("Box", position, text, style); }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Driver.Draw("Button", position, text, style);
            return enabled && Driver.Take(ref Driver.click, position);
        }

        public static bool RepeatButton(Rect position, string text, GUIStyle style)
        {
            Driver.Draw("RepeatButton", position, text, style);
            return enabled && Driver.Take(ref Driver.hold, position);
        }
    }

    // OnGUI runs once a frame here, for one event that both takes the mouse and draws: the repaint.
    public enum EventType { Repaint }

    public sealed class Event
    {
        public static Event current { get; } = new Event();

        public EventType type { get { return EventType.Repaint; } }
    }

    public sealed class Debug
    {
        // The example is a player's build, not a development build.
        public static bool isDebugBuild { get { return false; } }

        public static void Log(object message) { Driver.Print(Convert.ToString(message, CultureInfo.InvariantCulture)); }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            Driver.Print("[android] " + className + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")");
        }

        // No Java object is held here, so there is no reference to release.
        public void Dispose() { }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}
