/*
 * Holds a texture region plus tint, rotation, origin, scale, flip and depth, and draws that region
 * into a destination rectangle. Setting Position moves the rectangle without changing its size,
 * and drawing applies Scale around the centre of the rectangle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZenviRix.MonoGame.Windows
{
	public class SpriteComponent : CraftworkComponent, IRenderable, ITransformable
	{
		private Vector2 _position;

		public SpriteComponent(Texture2D texture, TextureRegion textureRegion)
			: this(texture, new Rectangle(textureRegion.X, textureRegion.Y, textureRegion.Width, textureRegion.Height))
		{
		}

		public SpriteComponent(Texture2D texture, Rectangle sourceRectangle)
		{
			Texture = texture;
			SourceRectangle = sourceRectangle;
			// The destination starts at (0, 0) with the size of the source region, so the sprite
			// is drawn unstretched until it is resized.
			DesitinationRectangle = new Rectangle(0, 0, sourceRectangle.Width, sourceRectangle.Height);
			Color = Color.White;
			Origin = Vector2.Zero;
			Rotation = 0.0f;
			Scale = Vector2.One;
			Effects = SpriteEffects.None;
			Depth = 0.0f;
		}

		public Texture2D Texture { get; private set; }

		public Rectangle SourceRectangle { get; private set; }

		public Rectangle DesitinationRectangle { get; set; }

		public Color Color { get; set; }

		public float Rotation { get; set; }

		public Vector2 Origin { get; set; }

		public Vector2 Scale { get; set; }

		public SpriteEffects Effects { get; set; }

		public float Depth { get; set; }

		public Vector2 Position
		{
			get { return _position; }
			set
			{
				_position = value;
				// Coordinates are truncated to whole pixels, so a position of (10.7, 3.2) places
				// the rectangle at (10, 3).
				DesitinationRectangle = new Rectangle((int)value.X, (int)value.Y, DesitinationRectangle.Width, DesitinationRectangle.Height);
			}
		}

		public Rectangle DrawRectangle
		{
			get
			{
				// Scaling keeps the centre fixed. For a destination of (100, 50, 40, 20) with
				// Scale (0.5, 1), x = 0.5 × 20 + 100 = 110 and the width is 20, which gives (110,
				// 50, 20, 20).
				var originScale = new Vector2(1.0f - Scale.X, 1.0f - Scale.Y);
				var halfWidth = DesitinationRectangle.Width * 0.5f;
				var halfHeight = DesitinationRectangle.Height * 0.5f;
				var x = (originScale.X * halfWidth) + DesitinationRectangle.X;
				var y = (originScale.Y * halfHeight) + DesitinationRectangle.Y;
				var width = DesitinationRectangle.Width * Scale.X;
				var height = DesitinationRectangle.Height * Scale.Y;
				return new Rectangle((int)x, (int)y, (int)width, (int)height);
			}
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			spriteBatch.Draw(Texture, DrawRectangle, SourceRectangle, Color, Rotation, Origin, Effects, Depth);
		}
	}
}
