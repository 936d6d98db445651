/*
 * Carries the component that a ComponentCollection add or remove event refers to.
 */
using System;

namespace ZenviRix
{
    public class ComponentEventArgs : EventArgs
    {
        public ComponentEventArgs(CraftworkComponent component)
        {
            Component = component;
        }

        public CraftworkComponent Component { get; private set; }
    }
}
