/*
 * Ticks each registered builder in list order every frame. It stops at the first builder whose
 * Update returns false and then returns false itself.
 */
using System.Collections.Generic;

namespace ZenviRix
{
	public class CraftworkEngine : IUpdatable
	{
        private List<IComponentBuilder> _componentBuilderList = new List<IComponentBuilder>();

        public CraftworkEngine()
		{
		}

        public List<IComponentBuilder> ComponentBuilders
        {
            get { return _componentBuilderList; }
        }

        public bool Update(float deltaTime)
        {
            // The snapshot lets a builder's update add or remove builders from the exposed list
            // without breaking the loop.
            foreach (IComponentBuilder builder in _componentBuilderList.ToArray())
            {
                if (!builder.Update(deltaTime))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
