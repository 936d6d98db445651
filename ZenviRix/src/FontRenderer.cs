/*
 * Draws text from a bitmap font. The constructor maps each glyph's ID, cast to a char, to its
 * glyph record. DrawText moves a pen along one row and draws each known glyph at the pen plus its
 * offsets, then moves by the glyph's advance. For example, with the pen at 10, XOffset 2 and
 * XAdvance 12, the glyph is drawn at 12 and the pen moves to 22.
 */
using ZenviRix.Gui;
using System.Collections.Generic;

namespace ZenviRix
{
    internal class FontRenderer
    {
        private Dictionary<char, FontChar> _characterMap;
        private FontFile _fontFile;
        private string _texture;

        public FontRenderer(FontFile fontFile, string fontTexture)
        {
            _fontFile = fontFile;
            _texture = fontTexture;

            _characterMap = new Dictionary<char, FontChar>();

            foreach (FontChar c in _fontFile.Chars)
            {
                char key = (char)c.ID;

                // Dictionary.Add throws if two glyphs share an ID.
                _characterMap.Add(key, c);
            }
        }

        public void DrawText(GuiRenderSystem renderSystem, int x, int y, string text)
        {
            int cx = x;
            int cy = y;

            foreach (char character in text)
            {
                FontChar charObject;

                if (_characterMap.TryGetValue(character, out charObject))
                {
                    var textureRegion = new TextureRegion(character.ToString(), charObject.X, charObject.Y, charObject.Width, charObject.Height);

                    int px = cx + charObject.XOffset;
                    int py = cy + charObject.YOffset;

                    renderSystem.Render(_texture, textureRegion, px, py, textureRegion.Width, textureRegion.Height);

                    cx += charObject.XAdvance;
                }
                else
                {
                    // A character with no glyph, including a newline, draws nothing and moves the
                    // pen a fixed 20; y never changes, so text stays on one line.
                    cx += 20;
                }
            }
        }
    }
}
