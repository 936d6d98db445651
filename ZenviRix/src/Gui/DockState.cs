/*
 * Sides a control can dock to, filling the space, or none.
 */
namespace ZenviRix.Gui
{
    public enum DockState
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Fill
    }
}
