/*
 * Container that lays out and draws its children. UpdateLayout first sizes the panel to the
 * offered space. It then measures each child, aligns it within the panel's bounds and recurses
 * into nested panels. Last, it calls the subclass's LayoutChildren, which can move children using
 * their final sizes. Render draws only children that are renderable; a nested panel counts as one,
 * so drawing descends through it. The panel draws nothing of its own.
 */
namespace ZenviRix.Gui
{
    public abstract class Panel : Control, IGuiRenderable
    {
        public Panel()
        {
            Children = new ControlCollection();
        }

        public ControlCollection Children { get; private set; }

        public override void Measure(IGuiTextureRegionManager textureRegionManager, int width, int height)
        {
            // By default a panel takes the whole size it is offered.
            Width = width;
            Height = height;
        }

        public void UpdateLayout(IGuiTextureRegionManager textureRegionManager, int width, int height)
        {
            Measure(textureRegionManager, width, height);

            foreach (Control child in Children)
            {
                // Measure runs before the nested panel's own layout, so a panel child is sized
                // twice.
                child.Measure(textureRegionManager, width, height);

                // Alignment reads this panel's bounds, so the panel must be measured first, as
                // UpdateLayout does above.
                SetHorizontalAlignment(child);
                SetVerticalAlignment(child);

                if (child is Panel)
                {
                    var panel = child as Panel;
                    // Nested panels are laid out once aligned, and get the full available size,
                    // not this panel's space less what its earlier children use.
                    panel.UpdateLayout(textureRegionManager, width, height);
                }
            }

            // This runs after every child is aligned and every nested panel is laid out, so a
            // subclass sees final child sizes and its positions win over alignment.
            LayoutChildren();
        }

        private void SetHorizontalAlignment(Control control)
        {
            switch (control.HorizontalAlignment)
            {
                case HorizontalAlignment.Left:
                    control.Left = Left;
                    break;

                case HorizontalAlignment.Center:
                    // Integer division truncates: a width of 101 and a child width of 30 give Left
                    // + 50 - 15 = Left + 35.
                    control.Left = Left + ((Width / 2) - (control.Width / 2));
                    break;

                case HorizontalAlignment.Right:
                    // A width of 100 and a child width of 30 put the child at Left + 70, flush
                    // with the right edge.
                    control.Left = Left + Width - control.Width;
                    break;

                case HorizontalAlignment.Stretch:
                    control.Left = Left;
                    // Stretch copies both edges from the panel rather than setting a width.
                    control.Right = Right;
                    break;
            }
        }

        private void SetVerticalAlignment(Control control)
        {
            switch (control.VerticalAlignment)
            {
                case VerticalAlignment.Top:
                    control.Top = Top;
                    break;

                case VerticalAlignment.Center:
                    // The same truncating arithmetic as Center across, applied to the heights.
                    control.Top = Top + ((Height / 2) - (control.Height / 2));
                    break;

                case VerticalAlignment.Bottom:
                    control.Top = Top + Height - control.Height;
                    break;

                case VerticalAlignment.Stretch:
                    control.Top = Top;
                    control.Bottom = Bottom;
                    break;
            }
        }

        public void Render(string texture, IGuiTextureRegionManager regionManager, GuiRenderSystem renderSystem)
        {
            foreach (Control child in Children)
            {
                // Children that cannot render are skipped silently.
                if (child is IGuiRenderable)
                {
                    var renderable = child as IGuiRenderable;
                    renderable.Render(texture, regionManager, renderSystem);
                }
            }
        }

        protected abstract void LayoutChildren();
    }
}
