/*
 * Wraps a list of components as a standard collection and raises events around changes.
 * ComponentAdded fires after the component is in the list. ComponentRemoved fires while it is
 * still there, once per component for Clear. Handlers therefore see the component present on
 * removal and already counted on addition.
 */
using System;
using System.Collections.Generic;

namespace ZenviRix
{
    public class ComponentCollection : ICollection<CraftworkComponent>
    {
        private List<CraftworkComponent> _list = new List<CraftworkComponent>();

        public ComponentCollection()
        {
        }

        public event EventHandler<ComponentEventArgs> ComponentAdded;

        public event EventHandler<ComponentEventArgs> ComponentRemoved;

        private void RaiseEventHandler(EventHandler<ComponentEventArgs> eventHandler, CraftworkComponent component)
        {
            // An event with no subscribers is null, and invoking it would throw.
            if (eventHandler != null)
            {
                eventHandler(this, new ComponentEventArgs(component));
            }
        }

        public void Add(CraftworkComponent component)
        {
            _list.Add(component);

            // The event fires after the add, so a handler sees Count including the new component;
            // adding the same one twice raises two events.
            RaiseEventHandler(ComponentAdded, component);
        }

        public void Clear()
        {
            // Handlers must not add or remove here, because the list is being enumerated when they
            // run.
            foreach (CraftworkComponent component in _list)
            {
                RaiseEventHandler(ComponentRemoved, component);
            }

            _list.Clear();
        }

        public bool Contains(CraftworkComponent component)
        {
            return _list.Contains(component);
        }

        public void CopyTo(CraftworkComponent[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        public bool Remove(CraftworkComponent component)
        {
            // The event fires only for a component in the list, while it is still there.
            if (_list.Contains(component))
            {
                RaiseEventHandler(ComponentRemoved, component);
            }

            // With duplicates only the first occurrence is removed, and the event fires once; a
            // component not in the list gives false with no event.
            return _list.Remove(component);
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        #region IEnumerable<CraftworkComponent> implementation

        public IEnumerator<CraftworkComponent> GetEnumerator()
        {
            // The list's own enumerator is returned, so changing the collection during a foreach
            // over it throws.
            return _list.GetEnumerator();
        }

        #endregion

        #region IEnumerable implementation

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion
    }
}
