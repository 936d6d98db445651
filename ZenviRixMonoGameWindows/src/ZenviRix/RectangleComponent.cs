/*
 * Hit-tests a point against a fixed rectangle, counting its left and top edges as inside and its
 * right and bottom edges as outside.
 */
using Microsoft.Xna.Framework;

namespace ZenviRix
{
    public class RectangleComponent : CraftworkComponent, IShape
    {
        private Rectangle _rectangle;

        public RectangleComponent(Rectangle rectangle)
        {
            _rectangle = rectangle;
        }

        public bool Contains(int x, int y)
        {
            return _rectangle.Contains(x, y);
        }
    }
}
