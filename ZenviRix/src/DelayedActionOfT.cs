using System;

namespace ZenviRix
{
	/// <summary>
	/// Delayed action.
	/// </summary>
	public class DelayedAction<T> : CraftworkComponent, IUpdatable
	{
		public DelayedAction (Action<T> action, T parameter, float delay)
		{
			Parameter = parameter;
			Action = action;
			Delay = delay;
			RemainingDelay = delay;
		}

        /// <summary>
        /// Gets the action parameter.
        /// </summary>
        /// <value>The action parameter.</value>
        public T Parameter { get; private set; }

        /// <summary>
        /// Gets the action.
        /// </summary>
        /// <value>The action.</value>
		public Action<T> Action { get; private set; }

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
                // The parameter held since construction is passed, so changes made after attaching
                // are not seen.
                Action(Parameter);
                // False makes the builder drop this component, so the action never runs twice.
                return false;
            }

            return true;
        }
	}
}
