/*
 * Defines what a screen needs from its host, and the base class for screens. The host calls
 * Initialise with a new builder and the resource manager, and only then does LoadResources run.
 * Subclasses can therefore use both fields in LoadResources but not in their constructors.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using ZenviRix.MonoGame.Windows;

namespace ZenviRix.ToddlerMemoryGame
{
	public interface IScreenManager
	{
		float ScaleX
		{
			get;
		}

		float ScaleY
		{
			get;
		}

		Screen CurrentScreen
		{
			get;
			set;
		}

		int ScreenWidth
		{
			get;
		}

		int ScreenHeight
		{
			get;
		}

		void Exit ();
	}

	public abstract class Screen
	{
		#region Fields

		protected IComponentBuilder _componentBuilder;
		protected IResourceManager _resourceManager;
		protected IScreenManager _screenManager;
		protected IViewController _viewController;

		#endregion Fields

		#region Constructors

		public Screen (IScreenManager screenManager, IViewController viewController)
		{
			_screenManager = screenManager;
			_viewController = viewController;
		}

		#endregion Constructors

		#region Properties

		public IComponentBuilder ComponentBuilder
		{
			get
			{
				return _componentBuilder;
			}
		}

		#endregion Properties

		#region Methods

		public void Initialise (IComponentBuilder componentBuilder, IResourceManager resourceManager)
		{
			_componentBuilder = componentBuilder;
			_resourceManager = resourceManager;

			LoadResources ();
		}

		public abstract void LoadResources ();

		public abstract void UnloadResources ();

		protected void SetBackground (string textureName)
		{
			Texture2D texture = _resourceManager.GetTexture (textureName);
			// A 512 by 512 area of the texture is stretched over the whole screen, which is 800 by
			// 480 under GameMain.
			SpriteComponent background = _componentBuilder.Attach<SpriteComponent> (new SpriteComponent (texture, new Rectangle(0, 0, 512, 512)));
			background.DesitinationRectangle = new Rectangle (0, 0, _screenManager.ScreenWidth, _screenManager.ScreenHeight);
		}

		#endregion Methods
	}
}
