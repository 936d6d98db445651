/*
 * Panel that leaves its children where the base alignment pass puts them.
 */
namespace ZenviRix.Gui
{
    public class DockPanel : Panel
    {
        public DockPanel()
        {
        }

        protected override void LayoutChildren()
        {
        }
    }
}
