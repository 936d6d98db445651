// Stand-in for the Android host's Android.Content and Android.Content.PM (not the real Android API).
namespace Android.Content
{
    /// <summary>
    /// Context has no members in this stub, while Android's Context is an abstract class giving
    /// access to the app's resources, services and system facilities.
    /// </summary>
    public class Context
    {
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; private set; }

        public Net.Uri Data { get; private set; }

        public Intent SetData(Net.Uri data)
        {
            Data = data;
            return this;
        }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        SingleInstance = 3
    }

    public enum ScreenOrientation
    {
        Landscape = 0
    }

    [System.Flags]
    public enum ConfigChanges
    {
        Keyboard = 0x10,
        KeyboardHidden = 0x20,
        Orientation = 0x80
    }
}
