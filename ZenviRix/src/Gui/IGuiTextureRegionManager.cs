/*
 * Looks up a texture region by key; CraftworkGui returns null when none matches.
 */
namespace ZenviRix.Gui
{
    public interface IGuiTextureRegionManager
    {
        TextureRegion GetTextureRegion(string key);
    }
}
