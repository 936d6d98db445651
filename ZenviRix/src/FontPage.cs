using System.Xml.Serialization;

namespace ZenviRix
{
    /// <summary>
    /// One texture page that belongs to a bitmap font.
    /// </summary>
    public class FontPage
    {
        /// <summary>
        /// Gets or sets the page id.
        /// </summary>
        [XmlAttribute("id")]
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets texture file name.
        /// </summary>
        [XmlAttribute("file")]
        public string File { get; set; }
    }
}
