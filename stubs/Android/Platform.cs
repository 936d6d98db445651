// Stand-in for the Android host's Android.OS, Android.Views, Android.Widget, Android.Net and
// Android.Runtime (not the real Android API): only what the game's activity and Resource.cs use.
namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Views
{
    public enum WindowFeatures
    {
        NoTitle = 1
    }

    [System.Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 0x400
    }

    public class Window
    {
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
        {
        }
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short,
        Long
    }

    /// <summary>
    /// Shows its text on standard output, where a device would show it on the screen.
    /// </summary>
    public class Toast
    {
        private string _text;

        private Toast(string text)
        {
            _text = text;
        }

        public static Toast MakeText(Content.Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            System.Console.WriteLine(_text);
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        private string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return _text;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// A device renumbers library resources here; the desktop has none to renumber.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
