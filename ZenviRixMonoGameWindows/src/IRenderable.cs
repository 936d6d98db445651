/*
 * Draws itself into a SpriteBatch that the caller has already begun.
 */
namespace ZenviRix.MonoGame.Windows
{
    public interface IRenderable
    {
        void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch);
    }
}
