/*
 * Tracks the attached components that can be updated and ticks them once per frame. Attach
 * registers an updatable component and hands this builder to an aggregate's Create, so any parts
 * it attaches are registered before Attach returns. Detach reverses both steps through Destroy.
 * Update walks a snapshot of the list and collects each component that returns false. It then
 * removes those components after the pass, so finished components leave without disturbing the
 * loop.
 */
using System.Collections.Generic;

namespace ZenviRix
{
	/// <summary>
	/// Component builder.
	/// </summary>
    public class ComponentBuilder : IComponentBuilder
    {
        private List<IUpdatable> _updatableComponents = new List<IUpdatable>();

        public ComponentBuilder()
        {
        }

        public virtual T Attach<T>(T component) where T : CraftworkComponent
        {
            // A component that is both updatable and aggregate is registered before Create runs,
            // so it is listed ahead of any parts it attaches.
            if (component is IUpdatable)
            {
                _updatableComponents.Add(component as IUpdatable);
            }

            if (component is AggregateComponent)
            {
                var aggregate = component as AggregateComponent;
                aggregate.Create(this);
            }

            return component;
        }

        public virtual void Detach<T>(T component) where T : CraftworkComponent
        {
            if (component is IUpdatable)
            {
                // List.Remove drops one occurrence, so a component attached twice stays registered
                // after a single Detach.
                _updatableComponents.Remove(component as IUpdatable);
            }

            if (component is AggregateComponent)
            {
                var aggregate = component as AggregateComponent;
                aggregate.Destroy(this);
            }
        }

        public bool Update(float deltaTime)
        {
            var removeList = new List<IUpdatable>();

            // The snapshot lets a component attach or detach others during its Update; one
            // detached mid-pass is still updated once in this pass.
            foreach (var component in _updatableComponents.ToArray())
            {
                if (!component.Update(deltaTime))
                {
                    removeList.Add(component);
                }
            }

            foreach (IUpdatable component in removeList)
            {
                _updatableComponents.Remove(component);
            }

            // The result is always true, so the engine never stops because of this builder.
            return true;
        }
    }
}
