/*
 * Adds a velocity to a position, so VelocityComponent can move the target.
 */
namespace ZenviRix.MonoGame.Windows
{
    public interface IVelocity : IPosition
    {
        Microsoft.Xna.Framework.Vector2 Velocity { get; set; }
    }
}
