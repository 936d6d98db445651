/*
 * Ties the render, input and content systems together and serves texture regions by name. Atlases
 * must be loaded before screens are created, because layout measures controls such as buttons from
 * their regions. Created screens are queued and laid out at once. Each Update makes at most one
 * queued screen current, and Draw renders the current screen inside a single batch.
 */
using System.Collections.Generic;

namespace ZenviRix.Gui
{
    public class CraftworkGui : IGuiTextureRegionManager
    {
        private GuiRenderSystem _renderSystem;
        private IGuiInputSystem _inputSystem;
        private IGuiContentSystem _contentSystem;
        private Dictionary<string, TextureRegion> _textureRegionDictionary = new Dictionary<string, TextureRegion>();
        // The texture of the atlas loaded last, which the screens' regions are drawn from.
        private string _texture;

        private ScreenManager _screenManager = new ScreenManager();

        public CraftworkGui(GuiRenderSystem renderSystem, IGuiInputSystem inputSystem, IGuiContentSystem contentSystem)
        {
            _renderSystem = renderSystem;
            _inputSystem = inputSystem;
            _contentSystem = contentSystem;
        }

        public void LoadTextureAtlas(TextureAtlas textureAtlas)
        {
            _contentSystem.LoadTexture(textureAtlas.Texture);
            _texture = textureAtlas.Texture;

            foreach (TextureRegion item in textureAtlas.Regions)
            {
                // Dictionary.Add throws on a region name already loaded, including one from an
                // earlier atlas.
                _textureRegionDictionary.Add(item.Name, item);
            }
        }

        public TextureRegion GetTextureRegion(string key)
        {
            TextureRegion textureRegion;

            if (_textureRegionDictionary.TryGetValue(key, out textureRegion))
            {
                return textureRegion;
            }

            // Unknown keys give null rather than an exception; callers such as Button.Measure use
            // the result without checking it.
            return null;
        }

        public void CreateScreen(Screen screen)
        {
            // A new screen always takes the full render size before it is queued.
            screen.Width = _renderSystem.ScreenWidth;
            screen.Height = _renderSystem.ScreenHeight;

            _screenManager.Register(screen);
            // The current screen and every queued one are laid out again, not just the new one, each
            // time a screen is created.
            _screenManager.UpdateLayout(this, _renderSystem.ScreenWidth, _renderSystem.ScreenHeight);
        }

        public void Update(float deltaTime)
        {
            // One queued screen is promoted per call, so two screens created in the same frame
            // become current on successive frames.
            _screenManager.Update();
        }

        public void Draw(float deltaTime)
        {
           _renderSystem.BeginBatch();
            // Everything is drawn from the last loaded atlas texture, which is null if no atlas
            // was loaded.
            _screenManager.Render(_texture, this, _renderSystem);
            _renderSystem.EndBatch();
        }
    }
}
