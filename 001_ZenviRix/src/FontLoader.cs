using System.IO;

namespace ZenviRix
{
    public class FontLoader
    {
        public static FontFile Load(Stream stream)
        {
            // Returns null for every stream.
            return null;
        }
    }
}
