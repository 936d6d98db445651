/*
 * Component that builds its parts when a builder attaches it and removes them again when the
 * builder detaches it.
 */
namespace ZenviRix
{
    public abstract class AggregateComponent : CraftworkComponent
    {
        public AggregateComponent()
        {
        }

        public abstract void Create(IComponentBuilder builder);

        public abstract void Destroy(IComponentBuilder builder);
    }
}
