/*
 * Empty base type; builders accept only components derived from it.
 */
namespace ZenviRix
{
    public abstract class CraftworkComponent
    {
        public CraftworkComponent()
        {

        }
    }
}
