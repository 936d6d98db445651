/*
 * Exposes a read-write rotation angle as a single float.
 */
namespace ZenviRix.MonoGame.Windows
{
    public interface IRotation
    {
        float Rotation { get; set; }
    }
}
