/*
 * Per-frame tick; false makes ComponentBuilder drop the item and stops CraftworkEngine.
 */
namespace ZenviRix
{
    public interface IUpdatable
    {
        bool Update(float deltaTime);
    }
}
