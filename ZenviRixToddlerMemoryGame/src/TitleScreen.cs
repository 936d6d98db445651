/*
 * Title screen that shows one face-up sample card for each of six card sets and starts a
 * GameScreen for the set that is tapped. Each sample is dealt from a fresh 12-card deck built from
 * that set's atlas. A dictionary maps each sample card to its atlas name and demo flag. In demo
 * mode, sets not flagged for the demo get a lock icon, and tapping them shows a message instead of
 * starting a game.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

using ZenviRix.MonoGame.Windows;

namespace ZenviRix.ToddlerMemoryGame
{
	public class TitleScreen
		: Screen
	{
		#region Inner Classes

		class AtlasData
		{
			#region Constructors

			public AtlasData (string name, bool inDemo)
			{
				Name = name;
				InDemo = inDemo;
			}

			#endregion Constructors

			#region Properties

			public string Name { get; private set; }

			public bool InDemo { get; private set; }

			#endregion Properties
		}

		#endregion Inner Classes

		#region Fields

		/// <summary>
		/// Keyed by the sample card object; FindDeckNameAt searches these keys for the tapped card.
		/// </summary>
		System.Collections.Generic.Dictionary<Card, AtlasData> _cardDeckMap = new System.Collections.Generic.Dictionary<Card, AtlasData> ();

		#endregion Fields

		#region Constructors

		public TitleScreen (IScreenManager screenManager, IViewController viewController)
			: base(screenManager, viewController)
		{
		}

		#endregion Constructors

		#region Methods

		public override void LoadResources ()
		{
			_componentBuilder.Attach<MouseClickListener> (new MouseClickListener (OnMouseClick, _screenManager.ScaleX, _screenManager.ScaleY));
			_componentBuilder.Attach<KeyUpListener> (new KeyUpListener (Keys.Escape, _screenManager.Exit));
			_componentBuilder.Attach<GamePadButtonPressedListener> (new GamePadButtonPressedListener (Buttons.Back, _screenManager.Exit));

			_resourceManager.GetSoundEffect ("CardFlip.wav");

			SetBackground ("Background.png");

			Texture2D texture = _resourceManager.GetTexture ("TitleScreen.png");
			Rectangle rectangle = new Rectangle (0, 0, _screenManager.ScreenWidth, _screenManager.ScreenHeight);
			SpriteComponent title = _componentBuilder.Attach<SpriteComponent> (new SpriteComponent (texture, rectangle));
			title.DesitinationRectangle = new Rectangle (0, 0, _screenManager.ScreenWidth, _screenManager.ScreenHeight);

			System.Collections.Generic.List<AtlasData> atlasNames = new System.Collections.Generic.List<AtlasData> ()
			{
				new AtlasData ("AnimalsCardAtlas.xml", true),
				new AtlasData ("CarsCardAtlas.xml", true),
				new AtlasData ("FoodCardAtlas.xml", false),
				new AtlasData ("FruitCardAtlas.xml", false),
				new AtlasData ("ShapesCardAtlas.xml", false),
				new AtlasData ("SportsCardAtlas.xml", false)
			};

			// Sets fill two rows of three in list order. Indexes 0 to 2 go on the top row at y 35
			// and indexes 3 to 5 on the bottom row at y 315, with x at 200, 340 and 480.
			int index = 0;
			for (int y = 0; y < 2; y++)
			{
				for (int x = 0; x < 3; x++)
				{
					AtlasData atlasData = atlasNames [index];

					TextureAtlas cardAtlas = _resourceManager.GetTextureAtlas (atlasData.Name);
					Texture2D texture2D = _resourceManager.GetTexture (cardAtlas.Texture);
					Deck deck = new Deck (_resourceManager, texture2D, cardAtlas, 12);
					int deckX = 200 + (x * 140);

					int deckY = 35 + (y * 280);
					Card card = deck.Deal (deckX, deckY);
					_componentBuilder.Attach<Card> (card);
					// Facing is set only after the card is attached, because Flip ignores the
					// change until Create has run.
					card.Facing = CardFacing.FaceUp;

					_cardDeckMap.Add (card, atlasData);

					if (_viewController.IsDemo && !atlasData.InDemo)
					{
						SpriteComponent lockIcon = new SpriteComponent (_resourceManager.GetTexture ("Lock.png"), new Rectangle (0, 0, 32, 32));
						// The lock sits 128 pixels below the card's position, so the top-right
						// card's lock is at (480, 163).
						lockIcon.Position = new Vector2 (deckX, deckY + 128);
						_componentBuilder.Attach<SpriteComponent> (lockIcon);
					}

					index++;
				}
			}
		}

		public override void UnloadResources ()
		{
		}

		void OnMouseClick (int x, int y)
		{
			string deckName = FindDeckNameAt (x, y);
			if (deckName != null)
			{
				SoundEffect effect = _resourceManager.GetSoundEffect ("CardFlip.wav");
				effect.Play ();

				_screenManager.CurrentScreen = new GameScreen (_screenManager, deckName, _viewController);
			}
		}

		string FindDeckNameAt (int x, int y)
		{
			foreach (Card card in _cardDeckMap.Keys)
			{
				if (card.Shape.Contains (x, y))
				{
					AtlasData atlasData = _cardDeckMap [card];
					if (_viewController.IsDemo && !atlasData.InDemo)
					{
						// A locked set still counts as a hit. Returning null stops OnMouseClick
						// from switching screens, while the view controller may react to repeated
						// taps, as the Android activity does.
						_viewController.ShowMessage ("Only available in the full version");
						return null;
					}

					return atlasData.Name;
				}
			}

			return null;
		}

		#endregion Methods
	}
}
