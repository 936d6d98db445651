/*
 * Invokes its action on every update in which player one's gamepad holds the given button, so a
 * held button fires once per frame rather than once per press.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace ZenviRix.MonoGame.Windows
{
    public class GamePadButtonPressedListener : CraftworkComponent, IUpdatable
    {
        public GamePadButtonPressedListener(Buttons button, Action action)
        {
            Button = button;
            Action = action;
        }

        public Buttons Button { get; private set; }

        public Action Action { get; private set; }

        public bool Update(float deltaTime)
        {
            if (GamePad.GetState(PlayerIndex.One).IsButtonDown(Button))
            {
                Action.Invoke();
            }

            return true;
        }
    }
}
