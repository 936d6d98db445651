/*
 * XML-serializable atlas made of a texture name and a list of named regions. GetRegion searches
 * the list in order and throws when no region matches.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZenviRix
{
	/// <summary>
	/// Full serializable Texture Atlas format
	/// </summary>
	[XmlRootAttribute("TextureAtlas")]
	public class TextureAtlas
	{
		/// <summary>
		/// XmlSerializer needs a parameterless constructor; it starts with no texture and an empty
		/// region list.
		/// </summary>
		public TextureAtlas () : this(null)
		{
		}

		public TextureAtlas (string image)
		{
            Texture = image;
			Regions = new List<TextureRegion>();
		}

		[XmlAttribute("Texture")]
		public string Texture
		{
            get;
            set;
		}

		[XmlArray("Regions")]
		[XmlArrayItem("TextureRegion")]
		public List<TextureRegion> Regions
		{
			get;
			set;
		}

		public TextureRegion GetRegion(string name)
		{
			// Linear search that returns the first region with a matching name, so a later
			// duplicate is never found.
			foreach(TextureRegion region in Regions)
				if (region.Name == name)
					return region;
			
			// Throws rather than returning null, unlike CraftworkGui.GetTextureRegion.
			throw new KeyNotFoundException( string.Format("Region not found: {0}", name));
		}

		public override string ToString ()
		{
			// Regions is formatted with List's ToString, which gives the type name rather than the
			// regions.
			return string.Format ("[TextureAtlas: Image={0}, Regions={1}]", Texture, Regions);
		}
	}
}
