namespace ZenviRix
{
	/// <summary>
	/// Float animation.
	/// </summary>
	public class FloatAnimation : CraftworkComponent, IUpdatable
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="ZenviRix.FloatAnimation"/> class
        /// with a default start value of 0, end value of 1 and the given total seconds.
        /// </summary>
        /// <param name="totalSeconds">Total seconds.</param>
		public FloatAnimation (float totalSeconds) : this(0, 1, totalSeconds)
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenviRix.FloatAnimation"/> class.
        /// </summary>
        /// <param name="startValue">Start value.</param>
        /// <param name="endValue">End value.</param>
        /// <param name="totalSeconds">Total seconds.</param>
		public FloatAnimation (float startValue, float endValue, float totalSeconds)
		{
			StartValue = startValue;
			EndValue = endValue;
			TotalSeconds = totalSeconds;
			
			// The rate per second, so going from 0 to 1 over 2 seconds gives 0.5, and zero seconds
			// gives infinity or NaN, which Update then does not use.
			Increment = (EndValue - StartValue) / TotalSeconds;
			
			// Playing starts at once, with no separate start call.
			CurrentValue = StartValue;

			IsPlaying = true;
		}

        /// <summary>
        /// Gets the start value of the animation.
        /// </summary>
        /// <value>The start value.</value>
        public float StartValue { get; private set; }

        /// <summary>
        /// Gets the end value of the animation.
        /// </summary>
        /// <value>The end value.</value>
        public float EndValue { get; private set; }

        /// <summary>
        /// Gets the total seconds of the animation.
        /// </summary>
        /// <value>The total seconds.</value>
        public float TotalSeconds { get; private set; }

        /// <summary>
        /// Gets the rate of value change.
        /// </summary>
        /// <value>The increment.</value>
        public float Increment { get; private set; }

        /// <summary>
        /// Gets the current value.
        /// </summary>
        /// <value>The current value.</value>
		public float CurrentValue { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is playing.
        /// </summary>
        /// <value><c>true</c> if this instance is playing; otherwise, <c>false</c>.</value>
		public bool IsPlaying { get; private set;}

        /// <summary>
        /// Update the specified deltaTime.
        /// </summary>
        /// <param name="deltaTime">Delta time.</param>
		public bool Update(float deltaTime)
		{
			// A step past the end is clamped below, so the final value is always exactly EndValue; an
			// animation of zero seconds goes to it at once.
			CurrentValue = TotalSeconds > 0 ? CurrentValue + Increment * deltaTime : EndValue;

			// The direction of travel decides which comparison finishes the animation, because a
			// falling animation crosses its end from above.
			if (Increment < 0)
			{
				if (CurrentValue <= EndValue)
				{
					CurrentValue = EndValue;
					IsPlaying = false;
				}
			}
			else
			{
				// When start equals end the increment is 0, or NaN if the time was also zero, and this
				// branch ends at once.
				if (CurrentValue >= EndValue)
				{
					CurrentValue = EndValue;
					IsPlaying = false;
				}
			}

            // Returning false when finished tells the builder to stop updating it.
            return IsPlaying;
		}
	}
}
