using System;

namespace ZenviRix
{
	/// <summary>
	/// Delayed action.
	/// </summary>
	public class DelayedAction : CraftworkComponent, IUpdatable
	{
		public DelayedAction (Action action, float delay)
		{
			Action = action;
			Delay = delay;
			RemainingDelay = delay;
		}

        /// <summary>
        /// Gets the action.
        /// </summary>
        /// <value>The action.</value>
        public Action Action { get; private set; }

        /// <summary>
        /// Gets the delay.
        /// </summary>
        /// <value>The delay.</value>
        public float Delay { get; private set; }

        /// <summary>
        /// Gets the remaining delay.
        /// </summary>
        /// <value>The remaining delay.</value>
        public float RemainingDelay { get; private set; }

        /// <summary>
        /// Update the specified deltaTime.
        /// </summary>
        /// <param name="deltaTime">Delta time.</param>
        public bool Update(float deltaTime)
        {
            RemainingDelay -= deltaTime;

            if (RemainingDelay <= 0.0f)
            {
                // The action runs once on the update that first reaches zero or below, and
                // returning false tells the builder to remove this component.
                Action();
                return false;
            }

            // True keeps the component attached until the delay has run out.
            return true;
        }
	}
}
