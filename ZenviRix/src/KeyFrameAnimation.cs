/*
 * Cycles through frames spaced evenly over a duration and loops forever. For example, 4 frames
 * over 2 seconds show each frame for 0.5 seconds.
 */
namespace ZenviRix
{
    public class KeyFrameAnimation
    {
        private int _currentFrameIndex;
        private float _frameDelay;

        public KeyFrameAnimation(KeyFrame[] frames, float duration)
        {
            Frames = frames;
            Duration = duration;
            // An empty array makes this float division give infinity, or NaN when the duration is
            // also zero, and CurrentFrame would then throw.
            FrameTime = Duration / frames.Length;
            _frameDelay = FrameTime;
        }

        public float FrameTime { get; private set; }

        public float Duration { get; private set; }

        public KeyFrame[] Frames { get; private set; }

        public KeyFrame CurrentFrame
        {
            get { return Frames[_currentFrameIndex]; }
        }

        public bool Update(float deltaTime)
        {
            _frameDelay -= deltaTime;

            // At most one frame advances per call, even when deltaTime spans several frames, and
            // the leftover time is discarded.
            if (_frameDelay <= 0.0f)
            {
                _currentFrameIndex++;
                _frameDelay = FrameTime;

                if (_currentFrameIndex == Frames.Length)
                {
                    // Wrapping to frame 0 makes the animation repeat without end.
                    _currentFrameIndex = 0;
                }
            }

            // Always true, so it never reports itself finished.
            return true;
        }
    }
}
