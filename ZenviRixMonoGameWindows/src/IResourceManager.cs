/*
 * Looks up sounds, textures and texture atlases by name, and releases all loaded content in one
 * call.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace ZenviRix.MonoGame.Windows
{
	public interface IResourceManager
	{
		SoundEffect GetSoundEffect(string name);

		TextureAtlas GetTextureAtlas(string name);

		Texture2D GetTexture(string name);

		void UnloadContent();
	}
}
