/*
 * Tests that need a real graphics device, content or touch input, all taken from one shared game.
 * Sprites are drawn to the back buffer and read back pixel by pixel. Resources load from the
 * Content folder, and touches are fed through GameFixture. The card test wires a Card to a
 * recording builder and follows its flip and match tint over several frames.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using ZenviRix.MonoGame.Windows;
using ZenviRix.ToddlerMemoryGame;
using Xunit;

namespace ZenviRix.Tests
{
    /// <summary>
    /// What needs the game's window, graphics device or content.
    /// </summary>
    [Collection("Game")]
    public class WindowTests
    {
        /// <summary>
        /// Shared game from the xUnit collection fixture; tests in the Game collection run one
        /// after another and reuse its window and device.
        /// </summary>
        GameFixture _fixture;

        public WindowTests(GameFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// A 1×1 texture of one colour, stretched by the destination rectangle into a solid block.
        /// </summary>
        Texture2D Fill(Color color)
        {
            var texture = new Texture2D(_fixture.Game.GraphicsDevice, 1, 1);
            texture.SetData(new[] { color });
            return texture;
        }

        [Fact]
        public void SpritesDrawInAttachOrderAtTheScreenScale()
        {
            var builder = new MonoGameComponentBuilder((GraphicsDeviceManager)_fixture.Game.Services.GetService(typeof(IGraphicsDeviceManager)));
            builder.Attach(new SpriteComponent(Fill(Color.White), new Rectangle(0, 0, 1, 1))).DesitinationRectangle = new Rectangle(0, 0, 20, 20);
            builder.Attach(new SpriteComponent(Fill(Color.Red), new Rectangle(0, 0, 1, 1))).DesitinationRectangle = new Rectangle(10, 0, 20, 20);

            // Screen scale 2 doubles both rectangles: white spans x 0..39 and red 20..59, and red,
            // drawn later, covers the overlap; along row 10, x 5 is white, 30 and 59 are red and
            // 61 is the black clear colour.
            builder.Draw(0, Color.Black, new Vector3(2, 2, 1));
            // Sized for an 800×480 back buffer.
            var pixels = new Color[800 * 480];
            _fixture.Game.GraphicsDevice.GetBackBufferData(pixels);

            Assert.Equal(new[] { Color.White, Color.Red, Color.Red, Color.Black }, new[] { 5, 30, 59, 61 }.Select(x => pixels[10 * 800 + x]));
        }

        [Fact]
        public void SoundEffectComponentPlaysOnceAndIsDropped()
        {
            // 4410 bytes of 16-bit mono at 22050 Hz are 2205 samples, a tenth of a second of
            // silence.
            using var sound = new SoundEffect(new byte[2205 * 2], 22050, AudioChannels.Mono);
            var component = new SoundEffectComponent(sound);

            // Update returns false on the very first frame, so the component lasts one frame.
            Assert.False(component.Update(0.1f));
        }

        [Fact]
        public void ResourceManagerCachesByNameUntilUnloadedAndReadsAtlases()
        {
            var resources = new MonoGameResourceManager(new ContentManager(_fixture.Game.Services, "Content"));

            Texture2D texture = resources.GetTexture("Lock.png");
            // Repeat lookups by the same name return the cached instance.
            Assert.Same(texture, resources.GetTexture("Lock.png"));
            Assert.Same(resources.GetSoundEffect("Ding.wav"), resources.GetSoundEffect("Ding.wav"));
            TextureAtlas atlas = resources.GetTextureAtlas("FruitCardAtlas.xml");
            // The atlas names its own texture, which loads through the same cache.
            Assert.Equal(("FruitCards.png", 7), (atlas.Texture, atlas.Regions.Count));
            Assert.Equal(896, resources.GetTexture(atlas.Texture).Width);

            resources.UnloadContent();
            // UnloadContent empties the cache, so the next lookup loads a new instance.
            Assert.NotSame(texture, resources.GetTexture("Lock.png"));
        }

        [Fact]
        public void ClickFiresOnReleaseAtThePositionDividedByTheScreenScale()
        {
            int[] clicked = null;
            var builder = new ComponentBuilder();
            builder.Attach(new MouseClickListener((x, y) => clicked = new[] { x, y }, 2.0f, 4.0f));

            // A press alone fires nothing; only the release does.
            GameFixture.Touch(TouchLocationState.Pressed, 200, 400);
            builder.Update(0.1f);
            Assert.Null(clicked);
            GameFixture.Touch(TouchLocationState.Released, 200, 400);
            builder.Update(0.1f);

            // The release at (200, 400), divided by scales 2 and 4, gives (100, 100).
            Assert.Equal(new[] { 100, 100 }, clicked);
        }

        [Fact]
        public void CardFlipsOnlyOnceCreatedAndAMatchBrightensItsFront()
        {
            var resources = new MonoGameResourceManager(_fixture.Game.Content);
            var card = new Card(resources, null, new TextureRegion("Face", 128, 0, 128, 128), new TextureRegion("Back", 0, 0, 128, 128));
            var builder = new MonoGameTests.SpriteBuilder();
            var dimmed = new Color(0.9f, 0.9f, 0.9f);

            card.Facing = CardFacing.FaceUp;
            // Facing set before the card is attached is ignored.
            Assert.Equal(CardFacing.FaceDown, card.Facing);
            builder.Attach(card);
            card.Facing = CardFacing.FaceUp;
            // Four 0.1 s frames finish the flip, after which only the front sprite remains
            // attached.
            for (int frame = 0; frame < 4; frame++)
            {
                builder.Update(0.1f);
            }

            SpriteComponent front = builder.Sprites.Single();
            // An unmatched face-up front is tinted 0.9 grey; matching brightens it to white.
            Assert.Equal((CardFacing.FaceUp, dimmed), (card.Facing, front.Color));
            card.IsMatched = true;
            Assert.Equal(Color.White, front.Color);
            card.Facing = CardFacing.FaceDown;
            // Turning the card face down clears the match and restores the dim tint.
            Assert.Equal((false, dimmed), (card.IsMatched, front.Color));
        }
    }
}
