/*
 * Updatable owner that components are attached to and detached from.
 */
namespace ZenviRix
{
    public interface IComponentBuilder : IUpdatable
    {
        T Attach<T>(T component) where T : CraftworkComponent;

        void Detach<T>(T component) where T : CraftworkComponent;
    }
}
