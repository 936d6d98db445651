/*
 * How Panel places a child down its height; Stretch sets both edges.
 */
namespace ZenviRix.Gui
{
    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom,
        Stretch
    }
}
