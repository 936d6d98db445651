/*
 * Loads sounds and textures through a ContentManager and keeps each in a per-type dictionary keyed
 * by name, so repeated requests return the same object without loading it again. UnloadContent
 * empties both dictionaries and the content manager, after which the next requests load the assets
 * again.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ZenviRix.MonoGame.Windows
{
	public class MonoGameResourceManager : IResourceManager
	{
		private ContentManager _contentManager;
		private Dictionary<string, SoundEffect> _soundEffectMap = new Dictionary<string, SoundEffect>();
		private Dictionary<string, Texture2D> _textureMap = new Dictionary<string, Texture2D>();

		public MonoGameResourceManager(ContentManager contentManager)
		{
			_contentManager = contentManager;
		}

		public SoundEffect GetSoundEffect(string name)
		{
			return GetResource(_soundEffectMap, name);
		}

		public Texture2D GetTexture(string name)
		{
			return GetResource(_textureMap, name);
		}

		/// <summary>
		/// Atlases are read as XML from the content root each call and not cached.
		/// </summary>
		public TextureAtlas GetTextureAtlas(string name)
		{
			// The name is used as a file path under the content root, not as a content asset name.
			var path = Path.Combine(_contentManager.RootDirectory, name);
			using var stream = TitleContainer.OpenStream(path);
			var serializer = new XmlSerializer(typeof(TextureAtlas));
			return (TextureAtlas)serializer.Deserialize(stream);
		}

		private T GetResource<T>(Dictionary<string, T> dictionary, string name)
		{
			T resource;

			// A cache hit returns at once. On a miss the asset is loaded and stored, but a null
			// result is not stored, so the next request tries to load it again.
			if (dictionary.TryGetValue(name, out resource))
			{
				return resource;
			}

			resource = _contentManager.Load<T>(name);

			if (resource != null)
			{
				dictionary.Add(name, resource);
			}

			return resource;
		}

		public void UnloadContent()
		{
			_soundEffectMap.Clear();
			_textureMap.Clear();
			_contentManager.Unload();
		}
	}
}
