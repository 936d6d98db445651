/*
 * Holds one named atlas rectangle, read from atlas XML through attributes named like the
 * properties, or built in code.
 */
using System.Xml.Serialization;

namespace ZenviRix
{
    /// <summary>
    /// A named rectangle within an atlas texture.
    /// </summary>
    public class TextureRegion
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create regions while
        /// reading an atlas.
        /// </summary>
        public TextureRegion()
        {
        }

        public TextureRegion(string name, int x, int y, int width, int height)
        {
            Name = name;
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("X")]
        public int X { get; set; }

        [XmlAttribute("Y")]
        public int Y { get; set; }

        [XmlAttribute("Width")]
        public int Width { get; set; }

        [XmlAttribute("Height")]
        public int Height { get; set; }
    }
}
