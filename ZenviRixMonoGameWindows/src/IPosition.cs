/*
 * Exposes a read-write 2D position, which IVelocity extends.
 */
namespace ZenviRix.MonoGame.Windows
{
    public interface IPosition
    {
        Microsoft.Xna.Framework.Vector2 Position { get; set; }
    }
}
