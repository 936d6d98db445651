/*
 * Tests the GUI against recording fakes. A content system serves one small BMFont document for any
 * file name and logs texture loads. A render system logs each batch and draw as text and reports
 * an adjustable width with a fixed height of 100. One test loads the font and traces text glyph by
 * glyph; the other lays out one screen at two widths, then switches to a second screen.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using ZenviRix.Gui;
using Xunit;

namespace ZenviRix.Tests
{
    public class GuiTests
    {
        /// <summary>
        /// Two glyphs, H (id 72) and i (id 105), one kerning pair between them, and a single page,
        /// Font.png.
        /// </summary>
        const string FontXml = "<font><info face=\"Sample\" size=\"16\"/><common lineHeight=\"16\"/><pages><page id=\"0\" file=\"Font.png\"/></pages>"
            + "<chars count=\"2\"><char id=\"72\" x=\"0\" y=\"0\" width=\"9\" height=\"12\" xoffset=\"1\" yoffset=\"2\" xadvance=\"10\" page=\"0\" chnl=\"15\"/>"
            + "<char id=\"105\" x=\"10\" y=\"1\" width=\"3\" height=\"11\" xoffset=\"0\" yoffset=\"3\" xadvance=\"4\" page=\"0\" chnl=\"15\"/></chars>"
            + "<kernings count=\"1\"><kerning first=\"72\" second=\"105\" amount=\"-1\"/></kernings></font>";

        class Content : IGuiContentSystem
        {
            public List<string> Textures = new List<string>();

            public void LoadTexture(string name)
            {
                Textures.Add(name);
            }

            public Stream LoadStream(string filename)
            {
                // Returns a new stream on each call, so the font can be read as often as asked,
                // whatever file name is given.
                return new MemoryStream(Encoding.UTF8.GetBytes(FontXml));
            }
        }

        class Recorder : GuiRenderSystem
        {
            public List<string> Calls = new List<string>();
            public int Width = 200;

            public Recorder(IGuiContentSystem contentSystem)
                : base(contentSystem, "Font.xml", "Font.png")
            {
            }

            public override int ScreenWidth
            {
                get { return Width; }
            }

            public override int ScreenHeight
            {
                get { return 100; }
            }

            public override void BeginBatch()
            {
                Calls.Add("begin");
            }

            public override void Render(string texture, TextureRegion textureRegion, int x, int y, int width, int height)
            {
                Calls.Add(string.Format("{0} {1} {2},{3} {4}x{5}", texture, textureRegion.Name, x, y, width, height));
            }

            public override void EndBatch()
            {
                Calls.Add("end");
            }
        }

        class TestScreen : Gui.Screen
        {
            public override void CreateControls()
            {
            }
        }

        class Bar : DockPanel
        {
            /// <summary>
            /// Ignores the space offered and always takes 60 by 30, so right and bottom alignment
            /// put it at 140,70 on a 200 by 100 screen.
            /// </summary>
            public override void Measure(IGuiTextureRegionManager textureRegionManager, int width, int height)
            {
                Width = 60;
                Height = 30;
            }
        }

        static Button Aligned(HorizontalAlignment horizontal, VerticalAlignment vertical)
        {
            return new Button("Ok") { HorizontalAlignment = horizontal, VerticalAlignment = vertical };
        }

        [Fact]
        public void FontLoaderReadsBMFontXmlAndTextIsDrawnGlyphByGlyph()
        {
            FontFile font = FontLoader.Load(new MemoryStream(Encoding.UTF8.GetBytes(FontXml)));
            var content = new Content();
            var recorder = new Recorder(content);

            // H is drawn at 50 + 1, 20 + 2, and the pen moves 10 to 60, where i sits at 60 + 0, 20
            // + 3 and moves 4 to 64. The ? has no glyph and draws nothing, yet the last H is at
            // 85, so the pen stands at 84 after it.
            recorder.RenderText(50, 20, "Hi?H");

            Assert.Equal(("Font.png", 2, 1), (font.Pages[0].File, font.Chars.Count, font.Kernings.Count));
            Assert.Equal((105, 10, 1, 3, 11, 0, 3, 4), (font.Chars[1].ID, font.Chars[1].X, font.Chars[1].Y, font.Chars[1].Width, font.Chars[1].Height, font.Chars[1].XOffset, font.Chars[1].YOffset, font.Chars[1].XAdvance));
            Assert.Equal(new[] { "Font.png" }, content.Textures);
            Assert.Equal(new[] { "Font.png H 51,22 9x12", "Font.png i 60,23 3x11", "Font.png H 85,22 9x12" }, recorder.Calls);
        }

        [Fact]
        public void GuiLaysOutAlignsStacksAndDrawsTheQueuedScreensInTurn()
        {
            var content = new Content();
            var recorder = new Recorder(content);
            var gui = new CraftworkGui(recorder, null, content);
            var atlas = new TextureAtlas("Gui.png");
            atlas.Regions.Add(new TextureRegion("Ok", 0, 0, 40, 20));
            gui.LoadTextureAtlas(atlas);
            var first = new TestScreen();
            // With a 40 by 20 region on a 200 by 100 screen, centring gives (200 - 40) / 2 = 80
            // and (100 - 20) / 2 = 40, and right and bottom give 160,80.
            first.Children.Add(Aligned(HorizontalAlignment.Center, VerticalAlignment.Center));
            first.Children.Add(Aligned(HorizontalAlignment.Right, VerticalAlignment.Bottom));
            first.Children.Add(Aligned(HorizontalAlignment.Stretch, VerticalAlignment.Stretch));
            var stack = new StackPanel();
            stack.Children.Add(new Button("Ok"));
            // The stack puts the text below the 20 pixel button, so the i glyph is drawn at y 20 +
            // 3 = 23.
            stack.Children.Add(new TextBlock { Text = "i" });
            first.Children.Add(stack);
            var bar = new Bar { HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Bottom };
            bar.Children.Add(new Button("Ok"));
            first.Children.Add(bar);
            var second = new TestScreen();
            var clicked = new Button("Ok");
            second.Children.Add(clicked);
            int clicks = 0;
            clicked.Click += (sender, e) => clicks++;

            gui.CreateScreen(first);
            gui.Update(0);
            gui.Draw(0);
            // The second screen is queued, but the next draw still shows the first screen laid out
            // again at width 100: centre 30, right 60, bar 40.
            recorder.Width = 100;
            gui.CreateScreen(second);
            gui.Draw(0);
            gui.Update(0);
            // Only after these updates does a draw show the second screen alone.
            gui.Update(0);
            gui.Draw(0);
            clicked.PerformClick();

            // Each texture is loaded once despite the three draws.
            Assert.Equal(new[] { "Font.png", "Gui.png" }, content.Textures);
            Assert.Null(gui.GetTextureRegion("Missing"));
            Assert.Equal(new[]
            {
                "begin", "Gui.png Ok 80,40 40x20", "Gui.png Ok 160,80 40x20", "Gui.png Ok 0,0 200x100", "Gui.png Ok 0,0 40x20", "Font.png i 0,23 3x11", "Gui.png Ok 140,70 40x20", "end",
                "begin", "Gui.png Ok 30,40 40x20", "Gui.png Ok 60,80 40x20", "Gui.png Ok 0,0 100x100", "Gui.png Ok 0,0 40x20", "Font.png i 0,23 3x11", "Gui.png Ok 40,70 40x20", "end",
                "begin", "Gui.png Ok 0,0 40x20", "end"
            }, recorder.Calls);
            Assert.Equal(1, clicks);
        }
    }
}
