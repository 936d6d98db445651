/*
 * Card contract used by MemoryGame, which matches cards by ImageName.
 */
namespace ZenviRix.ToddlerMemoryGame
{
	public interface ICard
	{
		CardFacing Facing
		{
			get;
			set;
		}

		string ImageName
		{
			get;
		}

		bool IsMatched
		{
			get;
			set;
		}

		void Flip ();
	}
}
