namespace ZenviRix
{
    /// <summary>
    /// The spacing adjustment between one pair of characters.
    /// </summary>
    public class FontKerning
    {
    }
}
