/*
 * Platform hooks for screens: message display and a demo flag.
 */
namespace ZenviRix.ToddlerMemoryGame
{
	public interface IViewController
	{	
		void ShowMessage (string message);

		bool IsDemo
		{
			get;
		}
	}
}
