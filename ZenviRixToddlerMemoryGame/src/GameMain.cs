/*
 * MonoGame game that lays everything out for an 800 by 480 design size and scales it to the real
 * viewport. LoadContent creates the engine, a permanent component builder and the resource
 * manager, then shows the title screen. Each screen change through CurrentScreen swaps in a fresh
 * builder for the new screen. Update advances the engine and exits once the engine reports false,
 * and Draw renders every registered builder with the viewport scale.
 */
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

using ZenviRix.MonoGame.Windows;

namespace ZenviRix.ToddlerMemoryGame
{
	public class GameMain
		: Game
		, IScreenManager
	{
		#region Fields

		int _nativeWidth = 800;
		int _nativeHeight = 480;
		GraphicsDeviceManager _graphicsDeviceManager;
		CraftworkEngine _engine;
		MonoGameComponentBuilder _componentBuilder;
		IResourceManager _resourceManager;
		Screen _currentScreen;
		IViewController _viewController;

		#endregion Fields

		#region Constructors

		public GameMain (bool isFullScreen, IViewController viewController)
		{
			_viewController = viewController;

			_graphicsDeviceManager = new GraphicsDeviceManager (this);
			_graphicsDeviceManager.IsFullScreen = isFullScreen;
			_graphicsDeviceManager.PreferredBackBufferWidth = _nativeWidth;
			_graphicsDeviceManager.PreferredBackBufferHeight = _nativeHeight;

			Content.RootDirectory = "Content";

			IsMouseVisible = true;
		}

		#endregion Constructors

		#region Properties

		public Screen CurrentScreen
		{
			get
			{
				return _currentScreen;
			}
			set
			{
				// Assigning the current screen again does nothing. Otherwise the old screen's
				// builder is removed from the engine, and the new screen, which must not be null,
				// gets its own new builder before Initialise runs its LoadResources. The setter
				// uses _engine, so it only works from LoadContent onward.
				if (_currentScreen != value)
				{
					if (_currentScreen != null)
					{
						_engine.ComponentBuilders.Remove (_currentScreen.ComponentBuilder);
					}
					_currentScreen = value;

					MonoGameComponentBuilder builder = new MonoGameComponentBuilder (_graphicsDeviceManager);
					_engine.ComponentBuilders.Add (builder);
					_currentScreen.Initialise (builder, _resourceManager);
				}
			}
		}

		public int ScreenWidth
		{
			get
			{
				return _nativeWidth;
			}
		}

		public int ScreenHeight
		{
			get
			{
				return _nativeHeight;
			}
		}

		public float ScaleX { get; private set; }

		public float ScaleY { get; private set; }

		#endregion Properties

		#region Methods

		protected override void Initialize ()
		{
			base.Initialize ();
		}

		protected override void LoadContent ()
		{
			// Example: a 1280 by 768 viewport gives a ScaleX and ScaleY of 1.6. Draw applies these
			// values, and screens pass them to their click listeners.
			ScaleX = (float)GraphicsDevice.Viewport.Width / _nativeWidth;
			ScaleY = (float)GraphicsDevice.Viewport.Height / _nativeHeight;

			_engine = new CraftworkEngine ();
			_componentBuilder = new MonoGameComponentBuilder (_graphicsDeviceManager);
			_engine.ComponentBuilders.Add (_componentBuilder);

			_resourceManager = new MonoGameResourceManager (Content);

			CurrentScreen = new TitleScreen (this, _viewController);
		}

		public void Pause ()
		{
		}

		public void Resume ()
		{
		}

		protected override void Update (GameTime gameTime)
		{
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

			if (!_engine.Update (elapsed))
			{
				Exit ();
			}

			base.Update (gameTime);
		}

		protected override void Draw (Microsoft.Xna.Framework.GameTime gameTime)
		{
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

			// Iterates over a copy, so the loop is unaffected if the builder list changes while
			// drawing.
			foreach (IComponentBuilder builder in _engine.ComponentBuilders.ToList ())
			{
				MonoGameComponentBuilder monoGameBuilder = builder as MonoGameComponentBuilder;
				if (monoGameBuilder != null)
				{
					monoGameBuilder.Draw (elapsed, Color.Black, new Vector3 (ScaleX, ScaleY, 1));
				}
			}

			base.Draw (gameTime);
		}

		void IScreenManager.Exit ()
		{
			Exit ();
		}

		#endregion Methods
	}
}
