/*
 * Stacks children top to bottom from its own position, then resizes itself to the widest child and
 * the sum of their heights. For example, with Y = 10 and children of heights 20 and 30, the
 * children land at 10 and 30, and the panel's height becomes 50, replacing the size Measure gave.
 */
namespace ZenviRix.Gui
{
    public class StackPanel : Panel, IGuiRenderable
    {
        public StackPanel()
        {

        }

        protected override void LayoutChildren()
        {
            int top = Y;
            int maxWidth = 0;
            int totalHeight = 0;

            foreach (Control child in Children)
            {
                child.X = X;
                child.Y = top;

                top += child.Height;
                totalHeight += child.Height;

                if (child.Width > maxWidth)
                {
                    maxWidth = child.Width;
                }
            }

            Width = maxWidth;
            Height = totalHeight;
        }
    }
}
