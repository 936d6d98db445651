using System.IO;

namespace ZenviRix.Gui
{
    /// <summary>
    /// Loads textures by name and opens file streams, such as font descriptors.
    /// </summary>
    public interface IGuiContentSystem
    {
        void LoadTexture(string name);

        Stream LoadStream(string filename);
    }
}
