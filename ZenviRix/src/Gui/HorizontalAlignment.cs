/*
 * How Panel places a child across its width; Stretch sets both edges.
 */
namespace ZenviRix.Gui
{
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }
}
