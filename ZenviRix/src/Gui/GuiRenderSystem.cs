/*
 * Base for a renderer that draws regions of named textures in batches. Its constructor reads the
 * font descriptor from content, builds the font renderer and loads the font texture. Subclasses
 * supply the screen size and the drawing calls. RenderText routes through the font renderer, which
 * calls back into Render for each glyph.
 */
namespace ZenviRix.Gui
{
    public abstract class GuiRenderSystem
    {
        private FontRenderer _fontRenderer;

        public GuiRenderSystem(IGuiContentSystem contentSystem, string font, string fontTexture)
        {
            using System.IO.Stream stream = contentSystem.LoadStream(font);
            // The stream is disposed when the constructor ends, after the whole descriptor has
            // been read.
            var file = FontLoader.Load(stream);
            _fontRenderer = new FontRenderer(file, fontTexture);

            contentSystem.LoadTexture(fontTexture);
        }

        public abstract int ScreenWidth { get; }

        public abstract int ScreenHeight { get; }

        public abstract void BeginBatch();

        public abstract void Render(string texture, TextureRegion textureRegion, int x, int y, int width, int height);

        public abstract void EndBatch();

        public void RenderText(int x, int y, string text)
        {
            _fontRenderer.DrawText(this, x, y, text);
        }
    }
}
