/*
 * A memory-game card that shows either a back sprite or a front sprite and swaps between them with
 * a flip animation and a flip sound. The constructor only stores the texture and regions. Create
 * builds both sprites, attaches the back sprite and two transform components (one per sprite, each
 * paired with this card), and takes the click area from the front sprite. Flipping and tinting
 * depend on what Create sets up.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using ZenviRix.MonoGame.Windows;

namespace ZenviRix.ToddlerMemoryGame
{
	public enum CardFacing
	{
		FaceDown,
		FaceUp
	}

	public class Card
		: AggregateComponent
		, ICard
		, ITransformable
	{
		#region Fields

		static readonly Color COLOR_MATCHED = Color.White;
		/// <summary>
		/// Unmatched fronts are drawn at 90% brightness. Setting IsMatched switches them to full
		/// white, so found pairs stand out.
		/// </summary>
		static readonly Color COLOR_UNMATCHED = new Color (0.9f, 0.9f, 0.9f);
		IResourceManager _resourceManager;
		CardFacing _facing;
		Texture2D _texture;
		TextureRegion _frontRegion;
		TextureRegion _backRegion;
		SpriteComponent _frontSprite;
		SpriteComponent _backSprite;
		IComponentBuilder _builder;
		bool _isMatched;

		#endregion Fields

		#region Constructors

		public Card (IResourceManager resourceManager, Texture2D texture, TextureRegion frontRegion, TextureRegion backRegion)
		{
			_resourceManager = resourceManager;
			_texture = texture;
			_frontRegion = frontRegion;
			_backRegion = backRegion;

			ImageName = frontRegion.Name;
			// _facing already defaults to FaceDown, so this assignment does not call Flip and the
			// card starts face down.
			Facing = CardFacing.FaceDown;

			Position = Vector2.Zero;
			Scale = Vector2.One;
			Rotation = 0f;
		}

		#endregion Constructors

		#region Properties

		public CardFacing Facing
		{
			get
			{
				return _facing;
			}
			set
			{
				// Only a real change toggles the card, and with two facings one Flip reaches the
				// requested value. Before Create has run, Flip returns at once, so the facing
				// stays as it was.
				if (_facing != value)
				{
					Flip ();
				}
			}
		}

		public void Flip ()
		{
			if (_builder == null)
			{
				return;
			}

			if (_facing == CardFacing.FaceDown)
			{
				_facing = CardFacing.FaceUp;
				_builder.Attach<FlipAnimationComponent> (new FlipAnimationComponent (_backSprite, _frontSprite, 0.3f));
			}
			else
			{
				_facing = CardFacing.FaceDown;
				_builder.Attach<FlipAnimationComponent> (new FlipAnimationComponent (_frontSprite, _backSprite, 0.3f));
				// Turning a card face down also clears its matched tint. This is how finished
				// cards reset when GameScreen flips them for a restart.
				IsMatched = false;
			}

			_builder.Attach<SoundEffectComponent> (new SoundEffectComponent (_resourceManager.GetSoundEffect ("CardFlip.wav")));
		}

		public string ImageName { get; private set; }

		#endregion Properties

		#region Methods

		public override void Create (IComponentBuilder builder)
		{
			_builder = builder;

			_frontSprite = new SpriteComponent (_texture, _frontRegion);
			_frontSprite.Color = COLOR_UNMATCHED;

			// Only the back sprite is attached here; the front sprite is handed to the transforms
			// and flip animations instead.
			_backSprite = builder.Attach<SpriteComponent> (new SpriteComponent (_texture, _backRegion));

			builder.Attach<TransfomComponent> (new TransfomComponent (this, _frontSprite));
			builder.Attach<TransfomComponent> (new TransfomComponent (this, _backSprite));

			// GameScreen and TitleScreen test clicks against this shape.
			Shape = new RectangleComponent (_frontSprite.DrawRectangle);
		}

		public override void Destroy (IComponentBuilder builder)
		{
			builder.Detach<SpriteComponent> (_frontSprite);
			builder.Detach<SpriteComponent> (_backSprite);
		}

		#endregion Methods

		#region ITransformable Members

		public Vector2 Position { get; set; }

		public Vector2 Scale { get; set; }

		public float Rotation { get; set; }

		public IShape Shape { get; private set; }

		#endregion

		public bool IsMatched
		{
			get
			{
				return _isMatched;
			}
			set
			{
				_isMatched = value;
				_frontSprite.Color = _isMatched ? COLOR_MATCHED : COLOR_UNMATCHED;
			}
		}

		public override string ToString ()
		{
			return string.Format ("[Card: ImageName={0}, Facing={1}]", ImageName, Facing);
		}
	}
}
