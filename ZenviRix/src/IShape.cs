/*
 * A shape that answers whether a point lies inside it.
 */
namespace ZenviRix
{
	public interface IShape
	{
        bool Contains(int x, int y);
	}
}
