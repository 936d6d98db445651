/*
 * Something that draws itself using a texture, its regions and a render system.
 */
namespace ZenviRix.Gui
{
    public interface IGuiRenderable
    {
        void Render(string texture, IGuiTextureRegionManager regionManager, GuiRenderSystem renderSystem);
    }
}
