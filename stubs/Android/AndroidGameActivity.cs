// Stand-in for MonoGame's Android activity (not MonoGame's code): the activity the game derives
// from, and the Game.Activity that MonoGame's Android Game has and the DesktopGL Game lacks.
namespace Microsoft.Xna.Framework
{
    public class AndroidGameActivity : global::Android.App.Activity
    {
    }

    public static class GameActivity
    {
        private static global::Android.App.Activity _activity;

        extension(Game)
        {
            public static global::Android.App.Activity Activity
            {
                get { return _activity; }
                set { _activity = value; }
            }
        }
    }
}
