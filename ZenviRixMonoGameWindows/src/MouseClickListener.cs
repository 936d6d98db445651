/*
 * Reports a click when the left mouse button or a single touch is released after being pressed. It
 * passes on the release position divided by the screen scale.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace ZenviRix.MonoGame.Windows
{
	public class MouseClickListener : CraftworkComponent, IUpdatable
	{
		private float _screenScaleX;
		private float _screenScaleY;
		private bool _isClicking;

		public MouseClickListener(Action<int, int> action, float screenScaleX, float screenScaleY)
		{
			OnClickAction = action;
			_screenScaleX = screenScaleX;
			_screenScaleY = screenScaleY;
		}

		public Action<int, int> OnClickAction { get; private set; }

		public bool Update(float deltaTime)
		{
			var mouseState = Mouse.GetState();
			var isPressed = mouseState.LeftButton == ButtonState.Pressed;
			float positionX = mouseState.X;
			float positionY = mouseState.Y;

			var touchCollection = TouchPanel.GetState();
			// Exactly one touch overrides the mouse. With no touches or with several touches, the
			// mouse state is used.
			if (touchCollection.Count == 1)
			{
				var finger = touchCollection[0];
				isPressed = finger.State == TouchLocationState.Moved || finger.State == TouchLocationState.Pressed;
				positionX = finger.Position.X;
				positionY = finger.Position.Y;
			}

			if (isPressed)
			{
				_isClicking = true;
			}
			else
			{
				if (_isClicking)
				{
					// For example, with a scale of 2 on both axes, a release at (301, 150) gives
					// (150.5, 75), which is truncated to (150, 75).
					var screenX = positionX / _screenScaleX;
					var screenY = positionY / _screenScaleY;

					OnClickAction.Invoke((int)screenX, (int)screenY);
				}

				_isClicking = false;
			}

			return true;
		}
	}
}
