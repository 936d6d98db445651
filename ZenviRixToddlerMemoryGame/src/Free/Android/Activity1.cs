/*
 * Android launcher activity for the free edition. It opens full screen in landscape, creates and
 * runs GameMain, and passes pause and resume on to it. It also serves as the game's view
 * controller, always reporting demo mode.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.Xna.Framework;

using ZenviRix.MonoGame.Windows;

namespace ZenviRix.ToddlerMemoryGame.Free.Android
{
	[Activity (Label = "Toddler Memory Cards Free"
	           , MainLauncher = true
	           , Icon = "@drawable/icon"
	           , Theme = "@style/Theme.Splash"
	           , LaunchMode = global::Android.Content.PM.LaunchMode.SingleInstance
	           , ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Landscape
	           , ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Keyboard | global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.Orientation)]
	public class Activity1
		: AndroidGameActivity
		, IViewController
	{
		#region Fields

		GameMain _gameMain;

		DateTime? _lastClickTime = null;

		#endregion Fields

		#region Properties

		public bool IsDemo
		{
			get
			{
				return true;
			}
		}

		#endregion Properties

		#region Methods

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		
			RequestWindowFeature (WindowFeatures.NoTitle);
			Window.SetFlags (WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

			// Set before GameMain is built so that the game created next can reach this activity.
			Game.Activity = this;

			_gameMain = new GameMain (true, this);

			SetContentView (_gameMain.Window);
			_gameMain.Run ();
		}

		public void ShowMessage (string message)
		{
			// A second call within two seconds of the last shown message opens the store listing
			// instead of showing another toast. The time is not updated on that path, so further
			// taps inside the same window also open it.
			if (_lastClickTime.HasValue)
			{
				DateTime now = DateTime.Now;
				TimeSpan? diff = now - _lastClickTime.GetValueOrDefault ();
				if (diff < TimeSpan.FromSeconds (2))
				{
					Intent intent = new Intent (Intent.ActionView);
					intent.SetData (global::Android.Net.Uri.Parse ("market://details?id=com.zenvirix.toddlermemorygame"));
					this.StartActivity (intent);
					return;
				}
			}

			message = string.Format ("{0}\n{1}", message, "Tap again to unlock");

			Toast t = Toast.MakeText (ApplicationContext, message, ToastLength.Short);
			t.Show ();

			// Recording the time here is what arms the two-second window checked above.
			_lastClickTime = DateTime.Now;
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			_gameMain.Resume ();
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			_gameMain.Pause ();
		}

		#endregion Methods
	}
}
