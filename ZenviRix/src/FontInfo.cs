namespace ZenviRix
{
    /// <summary>
    /// The information that pertains to the font itself.
    /// </summary>
    public class FontInfo
    {
    }
}
