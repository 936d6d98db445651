using System.IO;
using System.Xml.Serialization;

namespace ZenviRix
{
    public class FontLoader
    {
        /// <summary>
        /// Reads a bitmap font descriptor in the XML form of AngelCode's BMFont.
        /// </summary>
        public static FontFile Load(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(FontFile));
            return (FontFile)serializer.Deserialize(stream);
        }
    }
}
