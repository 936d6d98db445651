/*
 * Control drawn from a single named atlas region and sized to that region, whatever size the
 * layout offers. Its Click event is raised only when PerformClick is called.
 */
using System;

namespace ZenviRix.Gui
{
    public class Button : RenderableControl
    {
        private string _textureRegionKey;

        public Button(string textureRegionKey)
        {
            _textureRegionKey = textureRegionKey;
        }

        public bool IsPressed { get; private set; }

        public event EventHandler Click;

        public void PerformClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        public override void Measure(IGuiTextureRegionManager textureRegionManager, int width, int height)
        {
            // Returns null for a key not loaded by CraftworkGui, so the atlas holding this region
            // must be loaded before layout.
            var textureRegion = textureRegionManager.GetTextureRegion(_textureRegionKey);
            Width = textureRegion.Width;
            Height = textureRegion.Height;
        }

        public override void Render(string texture, IGuiTextureRegionManager regionManager, GuiRenderSystem renderSystem)
        {
            var textureRegion = regionManager.GetTextureRegion(_textureRegionKey);
            // Drawn at X, Y using the size that Measure set.
            renderSystem.Render(texture, textureRegion, X, Y, Width, Height);
        }
    }
}
