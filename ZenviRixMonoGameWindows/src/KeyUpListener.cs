/*
 * Invokes its action once, when the given key is released after being seen down.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace ZenviRix.MonoGame.Windows
{
    public class KeyUpListener : CraftworkComponent, IUpdatable
    {
        /// <summary>
        /// Records that the key was down at an earlier update. The action runs only on the first
        /// update where the key is up again, so a press that starts and ends between two updates is
        /// missed.
        /// </summary>
        private bool _isKeyDown;

        public KeyUpListener(Keys key, Action action)
        {
            Key = key;
            Action = action;
        }

        public Keys Key { get; private set; }

        public Action Action { get; private set; }

        public bool Update(float deltaTime)
        {
            if (Keyboard.GetState(PlayerIndex.One).IsKeyDown(Key))
            {
                _isKeyDown = true;
            }
            else if (_isKeyDown)
            {
                _isKeyDown = false;
                Action.Invoke();
            }

            return true;
        }
    }
}
