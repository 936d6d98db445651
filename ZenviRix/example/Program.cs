/*
 * Runs the GUI with no graphics. A content system reads files from the folder named by the first
 * command-line argument, and a render system reports a fixed 320 by 240 screen and prints every
 * batch and draw call. Main builds the GUI from these two systems and loads the atlas from Gui.xml
 * before the screen is created. It then lays out a menu screen holding a Play button and a Hello
 * text, runs one update and one draw, and clicks the button in code, which prints Click.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ZenviRix.Gui;

namespace ZenviRix.Example
{
    /// <summary>
    /// Plays the caller's part for the engine's GUI: loads an atlas and a bitmap font from a folder,
    /// lays out one screen and writes each draw call to standard output.
    /// </summary>
    class Program
    {
        class ConsoleRenderSystem : GuiRenderSystem
        {
            public ConsoleRenderSystem(IGuiContentSystem contentSystem, string font, string fontTexture)
                : base(contentSystem, font, fontTexture)
            {
            }

            /// <summary>
            /// The base class places controls against ScreenWidth and ScreenHeight, so changing
            /// these values moves every printed draw position, as the GUI tests show with a width
            /// change.
            /// </summary>
            public override int ScreenWidth
            {
                get { return 320; }
            }

            public override int ScreenHeight
            {
                get { return 240; }
            }

            public override void BeginBatch()
            {
                Console.WriteLine("BeginBatch");
            }

            public override void Render(string texture, TextureRegion textureRegion, int x, int y, int width, int height)
            {
                Console.WriteLine("Render {0} {1} ({2},{3},{4},{5}) at {6},{7} size {8}x{9}", texture, textureRegion.Name, textureRegion.X, textureRegion.Y, textureRegion.Width, textureRegion.Height, x, y, width, height);
            }

            public override void EndBatch()
            {
                Console.WriteLine("EndBatch");
            }
        }

        class FolderContentSystem : IGuiContentSystem
        {
            private string _folder;

            public FolderContentSystem(string folder)
            {
                _folder = folder;
            }

            /// <summary>
            /// Only prints the name and reads no file, unlike LoadStream, where File.OpenRead
            /// throws if the file is missing.
            /// </summary>
            public void LoadTexture(string name)
            {
                Console.WriteLine("LoadTexture {0}", name);
            }

            public Stream LoadStream(string filename)
            {
                return File.OpenRead(Path.Combine(_folder, filename));
            }
        }

        class MenuScreen : Gui.Screen
        {
            public Button PlayButton { get; private set; }

            public override void CreateControls()
            {
                var stackPanel = new StackPanel();
                PlayButton = new Button("Play");
                stackPanel.Children.Add(PlayButton);
                stackPanel.Children.Add(new TextBlock { Text = "Hello" });
                Children.Add(stackPanel);
            }
        }

        static void Main(string[] args)
        {
            // With no command-line argument, args[0] throws IndexOutOfRangeException here.
            var contentSystem = new FolderContentSystem(args[0]);
            // The null argument is the input system; the button below is clicked in code, not
            // through input.
            var gui = new CraftworkGui(new ConsoleRenderSystem(contentSystem, "Font.xml", "Font.png"), null, contentSystem);

            using (Stream stream = contentSystem.LoadStream("Gui.xml"))
            {
                gui.LoadTextureAtlas((TextureAtlas)new XmlSerializer(typeof(TextureAtlas)).Deserialize(stream));
            }

            var screen = new MenuScreen();
            screen.PlayButton.Click += (sender, e) => Console.WriteLine("Click");
            gui.CreateScreen(screen);
            gui.Update(0);
            gui.Draw(0);
            screen.PlayButton.PerformClick();
        }
    }
}
