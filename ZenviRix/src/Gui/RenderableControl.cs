/*
 * Base for leaf controls that draw themselves; each subclass supplies Render.
 */
namespace ZenviRix.Gui
{
	public abstract class RenderableControl : Control, IGuiRenderable
	{
        public RenderableControl()
        {
        }

        public abstract void Render(string texture, IGuiTextureRegionManager regionManager, GuiRenderSystem renderSystem);
	}
}
