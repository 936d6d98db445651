namespace ZenviRix.MonoGame.Windows
{
    /// <summary>
    /// Implemented by anything whose position, rotation and scale can be read and set.
    /// </summary>
    public interface ITransformable : IPosition, IRotation, IScale
    {
    }
}
