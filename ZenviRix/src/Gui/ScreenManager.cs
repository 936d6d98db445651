/*
 * Holds the screen being shown and a first-in, first-out queue of screens waiting to be shown.
 * Register adds a screen to the queue. Update promotes the next screen to current, and Render
 * draws the current screen only. Layout covers both the current and the queued screens, so a size
 * change reaches them all.
 */
using System.Collections.Generic;

namespace ZenviRix.Gui
{
    internal class ScreenManager : IGuiRenderable
    {
        private Screen _currentScreen;
        private Queue<Screen> _screenQueue = new Queue<Screen>();

        public ScreenManager()
        {

        }

        public void Register(Screen screen)
        {
            _screenQueue.Enqueue(screen);
        }

        public void UpdateLayout(IGuiTextureRegionManager textureRegionManager, int width, int height)
        {
            // The current screen is laid out with the waiting ones, so it takes a new size too.
            if (_currentScreen != null)
            {
                _currentScreen.UpdateLayout(textureRegionManager, width, height);
            }

            foreach (Screen screen in _screenQueue)
            {
                screen.UpdateLayout(textureRegionManager, width, height);
            }
        }

        public bool Update()
        {
            if (_screenQueue.Count > 0)
            {
                // The previous current screen is dropped, not kept or queued again.
                _currentScreen = _screenQueue.Dequeue();
                // True signals that a switch happened; CraftworkGui ignores this result.
                return true;
            }

            // With an empty queue the current screen stays as it is.
            return false;
        }

        public void Render(string texture, IGuiTextureRegionManager regionManager, GuiRenderSystem renderSystem)
        {
            // Before the first Update promotes a screen, nothing is drawn.
            if (_currentScreen != null)
            {
                _currentScreen.Render(texture, regionManager, renderSystem);
            }
        }
    }
}
