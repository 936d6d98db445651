/*
 * Builds a shuffled deck of paired cards from a texture atlas whose first region is the card back
 * and whose other regions are faces. Deal then hands the cards out one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Xna.Framework. Graphics;

using ZenviRix.MonoGame.Windows;

namespace ZenviRix.ToddlerMemoryGame
{
	public class Deck
	{
		#region Fields

		IResourceManager _resourceManager;
		TextureAtlas _cardAtlas;
		Texture2D _texture;
		List<Card> _cardList;
		int _cardCount;
		Random _random = new Random ((int)DateTime.Now.Ticks);

		#endregion Fields

		#region Constructors

		public Deck (IResourceManager resourceManager, Texture2D texture, TextureAtlas cardAtlas, int cardCount)
		{
			_resourceManager = resourceManager;
			_cardAtlas = cardAtlas;
			_texture = texture;
			_cardCount = cardCount;

			Shuffle ();
		}

		#endregion Constructors

		#region Methods

		public void Shuffle ()
		{
			TextureRegion backCardRegion = _cardAtlas.Regions.First ();

			var regions = _cardAtlas.Regions.Skip (1).ToList ();
			Shuffle (regions);

			_cardList = new List<Card> ();
			// Example: a cardCount of 12 takes six random faces and makes two cards of each,
			// twelve in all. An odd count drops the remainder, and an atlas with fewer faces
			// yields fewer cards.
			foreach (TextureRegion region in regions.Take (_cardCount / 2))
			{
				_cardList.Add (new Card (_resourceManager, _texture, region, backCardRegion));
				_cardList.Add (new Card (_resourceManager, _texture, region, backCardRegion));
			}

			Shuffle (_cardList);
		}
		
		void Shuffle <T> (IList<T> list)
		{
			// Swaps each slot with a random slot at or after it, so every order is as likely.
			for (int index = 0; index < list.Count; index++)
			{
				T t = list [index];
				int r = _random.Next (index, list.Count);
				list [index] = list [r];
				list [r] = t;
			}
		}

		public Card Deal (int x, int y)
		{
			// Deal removes the top card, places it at (x, y) and turns it face down. Once the deck
			// is empty it returns null.
			if (_cardList.Any ())
			{
				Card card = _cardList.First ();
				card.Position = new Microsoft.Xna.Framework.Vector2 (x, y);
				card.Facing = CardFacing.FaceDown;
				_cardList.RemoveAt (0);
				return card;
			}

			return null;
		}

		#endregion Methods
	}
}
