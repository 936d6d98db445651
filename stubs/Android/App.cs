// Stand-in for the Android host's Android.App (not the real Android API): the activity, its
// attribute and the start-up a device does, so that the game's activity runs on the desktop.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Icon { get; set; }

        public string Theme { get; set; }

        public Content.PM.LaunchMode LaunchMode { get; set; }

        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }

        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Context
    {
        public Window Window { get; } = new Window();

        public Context ApplicationContext
        {
            get { return this; }
        }

        protected virtual void OnCreate(Bundle bundle)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        public bool RequestWindowFeature(WindowFeatures feature)
        {
            return true;
        }

        /// <summary>
        /// The game's window is already the desktop's view, so there is nothing to attach.
        /// </summary>
        public void SetContentView(object view)
        {
        }

        /// <summary>
        /// There is no other application here to start, so the intent is written out instead.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            Console.WriteLine("StartActivity: {0} {1}", intent.Action, intent.Data);
        }

        internal void Create(Bundle bundle)
        {
            OnCreate(bundle);
        }

        internal void Resume()
        {
            OnResume();
        }

        internal void Pause()
        {
            OnPause();
        }
    }

    /// <summary>
    /// The host's part: starts the activity marked MainLauncher. On the desktop the game runs inside
    /// OnCreate until it exits, so OnResume and OnPause follow it.
    /// </summary>
    static class Host
    {
        static void Main()
        {
            Type launcher = typeof(Host).Assembly.GetTypes().Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (Activity)Activator.CreateInstance(launcher);
            activity.Create(null);
            activity.Resume();
            activity.Pause();
        }
    }
}
