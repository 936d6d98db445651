/*
 * Play screen for one card set. LoadResources wires the click, Escape and gamepad Back handlers,
 * sets the background and deals a 4 by 3 grid into a MemoryGame. Each click becomes a card index
 * for MemoryGame.FlipCard, and the returned FlipState decides which delayed actions to queue: flip
 * the pair back, mark a match, or applaud and restart with a new GameScreen for the same atlas.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

using ZenviRix.MonoGame.Windows;

namespace ZenviRix.ToddlerMemoryGame
{
	public class GameScreen
		: Screen
	{
		#region Fields

		MemoryGame _memoryGame;
		string _textureAtlasName;

		#endregion Fields

		#region Constructors

		public GameScreen (IScreenManager screenManager, string textureAtlasName, IViewController viewController)
			: base(screenManager, viewController)
		{
			_textureAtlasName = textureAtlasName;
		}

		#endregion Constructors

		#region Methods

		public override void LoadResources ()
		{
			_componentBuilder.Attach<MouseClickListener> (new MouseClickListener (OnMouseClick, _screenManager.ScaleX, _screenManager.ScaleY));
			_componentBuilder.Attach<KeyUpListener> (new KeyUpListener (Keys.Escape, Back));
			_componentBuilder.Attach<GamePadButtonPressedListener> (new GamePadButtonPressedListener (Buttons.Back, Back));

			_resourceManager.GetSoundEffect ("CardFlip.wav");
			_resourceManager.GetSoundEffect ("Ding.wav");
			_resourceManager.GetSoundEffect ("Clapping.wav");

			SetBackground ("Background.png");

			NewGame ();
		}

		public override void UnloadResources ()
		{
		}

		void NewGame ()
		{
			_memoryGame = new MemoryGame ();

			TextureAtlas cardAtlas = _resourceManager.GetTextureAtlas (_textureAtlasName);
			Texture2D texture2D = _resourceManager.GetTexture (cardAtlas.Texture);
			const int columns = 4;
			const int rows = 3;
			const int cardCount = columns * rows;
			Deck deck = new Deck (_resourceManager, texture2D, cardAtlas, cardCount);
			deck.Shuffle ();
			// Cards are dealt column by column, so Cards[0] is at (115, 35), Cards[1] at (115,
			// 175) and Cards[3] at (255, 35). Columns sit at x 115, 255, 395 and 535, and rows at
			// y 35, 175 and 315.
			for (int x = 0; x < columns; x++)
			{
				for (int y = 0; y < rows; y ++)
				{
					int deckX = 115 + (x * 140);

					int deckY = 35 + (y * 140);
					Card card = deck.Deal (deckX, deckY);
					if (card != null)
					{
						_memoryGame.Cards.Add (card);
						_componentBuilder.Attach<Card> (card);
					}
				}
			}
		}

		void Back ()
		{
			_screenManager.CurrentScreen = new TitleScreen (_screenManager, _viewController);
		}

		void OnMouseClick (int x, int y)
		{
			int? index = FindCardIndexAt (x, y);
			if (index.HasValue)
			{
				FlipState result = _memoryGame.FlipCard (index.Value);
				switch (result)
				{
				// On the last match, the ding and tint come after 0.4 seconds, the clapping after
				// 1 second and the restart sequence after 3.5 seconds.
				case FlipState.GameOver:
					_componentBuilder.Attach<DelayedAction> (new DelayedAction (() => _componentBuilder.Attach<SoundEffectComponent> (new SoundEffectComponent (_resourceManager.GetSoundEffect ("Clapping.wav"))), 1));
					_componentBuilder.Attach<DelayedAction> (new DelayedAction (() => RestartGameJuicy (), 3.5f));
					OnMatch ();
					break;

				case FlipState.NoMatch:
					// While the unmatched pair stays face up, MemoryGame.FlipCard returns None for
					// every click, so the board is locked until FlipBack runs a second later.
					_componentBuilder.Attach<DelayedAction> (new DelayedAction (() => _memoryGame.FlipBack (), 1));
					break;

				case FlipState.Match:
					OnMatch ();
					break;

				case FlipState.None:
				case FlipState.FirstCard:
					break;
				}
			}
		}

		void OnMatch ()
		{
			// The pair is taken now, since another match may be made before the delay ends.
			ICard firstCard = _memoryGame.FirstCard;
			ICard secondCard = _memoryGame.SecondCard;
			_componentBuilder.Attach<DelayedAction> (new DelayedAction (
				() =>
				{
					_componentBuilder.Attach<SoundEffectComponent> (
						new SoundEffectComponent (
						_resourceManager.GetSoundEffect ("Ding.wav")));
					firstCard.IsMatched = true;
					secondCard.IsMatched = true;
				}
				, 0.4f));
		}

		void RestartGameJuicy ()
		{
			// Example with 12 cards: flips start at 0.3 seconds and step by 0.1, so the last flip
			// is at 1.4. The delay then ends at 1.5, and the new screen appears at 2.0 seconds.
			float delay = 0.3f;
			foreach (var card in _memoryGame.Cards)
			{
				_componentBuilder.Attach<DelayedAction<ICard>> (new DelayedAction<ICard> (FlipCard, card, delay));
				delay += 0.1f;
			}

			_componentBuilder.Attach<DelayedAction> (new DelayedAction (NewGameScreen, delay + 0.5f));
		}

		void NewGameScreen ()
		{
			_screenManager.CurrentScreen = new GameScreen (_screenManager, _textureAtlasName, _viewController);
		}

		void FlipCard (ICard card)
		{
			card.Flip ();
		}

		int? FindCardIndexAt (int x, int y)
		{
			// Returns the index of the first card whose shape holds the point, or null when the
			// click misses every card.
			for (int index = 0; index < _memoryGame.Cards.Count; index++)
			{
				Card card = _memoryGame.Cards [index] as Card;
				if (card.Shape.Contains (x, y))
				{
					return index;
				}
			}

			return null;
		}

		#endregion Methods
	}
}
