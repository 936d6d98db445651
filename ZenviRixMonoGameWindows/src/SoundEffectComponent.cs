/*
 * Plays its sound when updated and returns false at once, the same value other updatables return
 * when they have finished.
 */
using Microsoft.Xna.Framework.Audio;

namespace ZenviRix.MonoGame.Windows
{
    public class SoundEffectComponent : CraftworkComponent, IUpdatable
    {
        private SoundEffect _soundEffect;

        public SoundEffectComponent(SoundEffect soundEffect)
        {
            _soundEffect = soundEffect;
        }

        public bool Update(float deltaTime)
        {
            _soundEffect.Play();
            return false;
        }
    }
}
