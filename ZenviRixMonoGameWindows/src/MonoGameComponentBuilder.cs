/*
 * Extends the base component builder so that it also keeps every attached SpriteComponent in a
 * list and draws that list each frame. Attach and Detach test the runtime type, so a sprite is
 * tracked even when it is attached under a base type parameter.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZenviRix.MonoGame.Windows
{
	public class MonoGameComponentBuilder : ComponentBuilder
	{
		private GraphicsDeviceManager _graphicsDeviceManager;
		private SpriteBatch _spriteBatch;

		private List<SpriteComponent> _spriteList = new List<SpriteComponent>();

		public MonoGameComponentBuilder(GraphicsDeviceManager graphicsDeviceManager)
		{
			_graphicsDeviceManager = graphicsDeviceManager;
			// The graphics device must already exist when the builder is constructed, because the
			// sprite batch is created from it here.
			_spriteBatch = new SpriteBatch(_graphicsDeviceManager.GraphicsDevice);
		}

		public override T Attach<T>(T component)
		{
			if (component is SpriteComponent)
			{
				var spriteComponent = component as SpriteComponent;
				_spriteList.Add(spriteComponent);
			}

			return base.Attach<T>(component);
		}

		public override void Detach<T>(T component)
		{
			if (component is SpriteComponent)
			{
				var spriteComponent = component as SpriteComponent;
				_spriteList.Remove(spriteComponent);
			}

			base.Detach<T>(component);
		}

		public void Draw(float deltaTime, Color clearColor, Vector3 scale)
		{
			_graphicsDeviceManager.GraphicsDevice.Clear(clearColor);
			// Deferred mode draws sprites in list order, so sprites attached later cover earlier
			// ones and Depth has no effect. The matrix scales every coordinate, so a scale of (2,
			// 2, 1) draws a 100-pixel-wide sprite 200 pixels wide.
			_spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied, null, null, null, null, Matrix.CreateScale(scale));

			foreach (var sprite in _spriteList)
			{
				sprite.Draw(_spriteBatch);
			}

			_spriteBatch.End();
		}
	}
}
