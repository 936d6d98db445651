/*
 * Round-trips a TextureAtlas through XmlSerializer, checking the written XML and then looking
 * regions up by name in the copy that was read back.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace ZenviRix.Tests
{
    public class TextureAtlasTests
    {
        [Fact]
        public void AtlasWrittenAsXmlReadsBackAndFindsRegionsByName()
        {
            var atlas = new TextureAtlas("Cards.png");
            atlas.Regions.Add(new TextureRegion("Back", 0, 0, 128, 128));
            atlas.Regions.Add(new TextureRegion("Cat", 128, 0, 128, 64));
            var serializer = new XmlSerializer(typeof(TextureAtlas));
            var writer = new StringWriter();

            serializer.Serialize(writer, atlas);
            var read = (TextureAtlas)serializer.Deserialize(new StringReader(writer.ToString()));

            // Region fields are written as attributes of a TextureRegion element, not as child
            // elements.
            Assert.Contains("<TextureRegion Name=\"Cat\" X=\"128\" Y=\"0\" Width=\"128\" Height=\"64\" />", writer.ToString());
            Assert.Equal("Cards.png", read.Texture);
            TextureRegion cat = read.GetRegion("Cat");
            Assert.Equal((128, 0, 128, 64), (cat.X, cat.Y, cat.Width, cat.Height));
            // An unknown name throws rather than returning null.
            Assert.Throws<KeyNotFoundException>(() => read.GetRegion("Dog"));
        }
    }
}
