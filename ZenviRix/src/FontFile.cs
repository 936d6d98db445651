using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZenviRix
{
    /// <summary>
    /// The parsed description of a bitmap font, with its pages, glyphs and kerning pairs.
    /// </summary>
    [XmlRoot("font")]
    public class FontFile
    {
        /// <summary>
        /// Gets or sets the information that pertains to the font itself.
        /// </summary>
        [XmlElement("info")]
        public FontInfo Info { get; set; }

        /// <summary>
        ///  Gets or sets the information that pertains to the font file and texture.
        /// </summary>
        [XmlElement("common")]
        public FontCommon Common { get; set; }

        /// <summary>
        /// Pages and Kernings are read by nothing else here, since only Chars is used for drawing.
        /// </summary>
        [XmlArray("pages")]
        [XmlArrayItem("page")]
        public List<FontPage> Pages { get; set; }

        [XmlArray("chars")]
        [XmlArrayItem("char")]
        public List<FontChar> Chars { get; set; }

        [XmlArray("kernings")]
        [XmlArrayItem("kerning")]
        public List<FontKerning> Kernings { get; set; }
    }
}
