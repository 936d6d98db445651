/*
 * Rules of the matching game, separate from drawing. FlipCard turns up one card by index and
 * reports what that pick means. An unmatched pair is held until FlipBack turns both cards down
 * again.
 */
using System.Collections.Generic;

namespace ZenviRix.ToddlerMemoryGame
{
	public enum FlipState
	{
		None,
		FirstCard,
		Match,
		NoMatch,
		GameOver
	}

	public class MemoryGame
	{
		#region Fields

		/// <summary>
		/// These fields hold the pending pick. FirstCard and SecondCard keep the last matched pair
		/// after these fields are cleared.
		/// </summary>
		ICard _firstCard;
		ICard _secondCard;
		#endregion Fields
	
		#region Constructors

		public MemoryGame ()
		{
			Cards = new List<ICard> ();
		}

		#endregion Constructors

		#region Properties

		public List<ICard> Cards { get; private set; }

		public int MatchCount { get; private set; }

		#endregion Properties

		#region Methods

		public void Restart ()
		{
			foreach (ICard card in Cards)
			{
				card.Facing = CardFacing.FaceDown;
			}

			MatchCount = 0;
			_firstCard = null;
			_secondCard = null;
		}

		public ICard FirstCard { get; private set; }

		public ICard SecondCard { get; private set; }

		public FlipState FlipCard (int index)
		{
			// Both fields set means an unmatched pair is waiting for FlipBack, so the pick is
			// ignored.
			if (_firstCard != null && _secondCard != null)
			{
				return FlipState.None;
			}

			ICard card = Cards [index];

			FlipState result = FlipState.None;

			// Picking a card that is already face up changes nothing and returns None.
			if (card.Facing == CardFacing.FaceDown)
			{
				card.Facing = CardFacing.FaceUp;

				if (_firstCard == null)
				{
					_firstCard = card;
					result = FlipState.FirstCard;
				}
				else
				{
					_secondCard = card;

					if (_firstCard.ImageName == _secondCard.ImageName)
					{
						MatchCount += 1;

						FirstCard = _firstCard;
						SecondCard = _secondCard;
						_firstCard = null;
						_secondCard = null;

						// Grid is 4x3 grid = 12 cards / 2 = 6 matches
						if (MatchCount == Cards.Count / 2)
						{
							result = FlipState.GameOver;
							// The count resets, so further matches on this same object start again
							// from zero.
							MatchCount = 0;
						}
						else
						{
							result = FlipState.Match;
						}
					}
					else
					{
						result = FlipState.NoMatch;
					}
				}
			}

			return result;
		}

		public void FlipBack ()
		{
			if (_firstCard != null)
			{
				_firstCard.Facing = CardFacing.FaceDown;
			}

			if (_secondCard != null)
			{
				_secondCard.Facing = CardFacing.FaceDown;
			}

			_firstCard = null;
			_secondCard = null;
		}

		#endregion Methods
	}
}
