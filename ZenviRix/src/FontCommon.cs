namespace ZenviRix
{
    /// <summary>
    /// The information that pertains to the font file and texture.
    /// </summary>
    public class FontCommon
    {
    }
}
