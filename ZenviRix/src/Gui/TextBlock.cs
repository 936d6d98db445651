/*
 * Text control that takes the whole offered size and draws Text in one line at X, Y using the
 * render system's font.
 */
namespace ZenviRix.Gui
{
    public class TextBlock : RenderableControl
    {
        public TextBlock()
        {
        }

        public string Text { get; set; }

        public override void Measure(IGuiTextureRegionManager textureRegionManager, int width, int height)
        {
            Width = width;
            Height = height;
        }

        public override void Render(string texture, IGuiTextureRegionManager regionManager, GuiRenderSystem renderSystem)
        {
            // Text must be set before drawing, because the font renderer enumerates it character
            // by character.
            renderSystem.RenderText(X, Y, Text);
        }
    }
}
