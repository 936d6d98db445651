/*
 * Invokes its action on every update in which the given key is down, so holding the key fires once
 * per frame, not once per press.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace ZenviRix.MonoGame.Windows
{
    public class KeyDownListener : CraftworkComponent, IUpdatable
    {
        public KeyDownListener(Keys key, Action action)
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
                Action.Invoke();
            }

            return true;
        }
    }
}
