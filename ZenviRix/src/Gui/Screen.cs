/*
 * Top-level panel whose base constructor calls CreateControls, so the override runs before the
 * derived constructor body.
 */
namespace ZenviRix.Gui
{
    public abstract class Screen : Panel, IGuiRenderable
    {
        public Screen()
        {
            CreateControls();
        }

        public abstract void CreateControls();

        protected override void LayoutChildren()
        {

        }
    }
}
