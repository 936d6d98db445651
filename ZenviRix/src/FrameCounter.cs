/*
 * Counts Update calls and, once a full interval has elapsed, stores frames per interval as
 * FramesPerSecond before restarting the count.
 */
namespace ZenviRix
{
    public class FrameCounter : CraftworkComponent, IUpdatable
    {
        private const float _readInterval = 1;    // seconds
        private int _frameNumber;
        private float _readDelay = _readInterval;

        public FrameCounter()
        {

        }

        /// <summary>
        /// Gets the frames per second.
        /// </summary>
        /// <value>The frames per second.</value>
        public float FramesPerSecond { get; private set; }

        public bool Update(float deltaTime)
        {
            _frameNumber++;
            _readDelay -= deltaTime;

            if (_readDelay <= 0)
            {
                // With a one-second interval this equals the frame count; 60 updates of 1/60 s
                // give 60.
                FramesPerSecond = _frameNumber / _readInterval;

                // Overshoot is not carried over, so a long last frame makes the measured window
                // longer than the interval.
                _readDelay = _readInterval;
                _frameNumber = 0;
            }

            // Always true, so a builder never drops it.
            return true;
        }
    }
}
