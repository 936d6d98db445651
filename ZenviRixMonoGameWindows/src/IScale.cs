/*
 * Exposes a read-write 2D scale with separate horizontal and vertical factors.
 */
namespace ZenviRix.MonoGame.Windows
{
    public interface IScale
    {
        Microsoft.Xna.Framework.Vector2 Scale { get; set; }
    }
}
