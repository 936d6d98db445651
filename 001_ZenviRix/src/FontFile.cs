using System.Collections.Generic;

namespace ZenviRix
{
    /// <summary>
    /// The parsed description of a bitmap font, with its pages, glyphs and kerning pairs.
    /// </summary>
    public class FontFile
    {
        /// <summary>
        /// Gets or sets the information that pertains to the font itself.
        /// </summary>
        public FontInfo Info { get; set; }

        /// <summary>
        ///  Gets or sets the information that pertains to the font file and texture.
        /// </summary>
        public FontCommon Common { get; set; }

        /// <summary>
        /// Pages and Kernings are read by nothing else here, since only Chars is used for drawing.
        /// </summary>
        public List<FontPage> Pages { get; set; }

        public List<FontChar> Chars { get; set; }

        public List<FontKerning> Kernings { get; set; }
    }
}
