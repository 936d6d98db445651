namespace ZenviRix
{
	/// <summary>
	/// Animation key frame
	/// </summary>
    public class KeyFrame
    {
        /// <summary>
        /// Names one frame of an animation by its index.
        /// </summary>
        public KeyFrame(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
	}
}
