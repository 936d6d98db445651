namespace ZenviRix.Gui
{
    /// <summary>
    /// A rectangle of the interface that its parent panel measures and aligns.
    /// </summary>
    public abstract class Control
    {
        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int Left
        {
            get { return X; }
            set { X = value; }
        }

        public int Top
        {
            get { return Y; }
            set { Y = value; }
        }

        /// <summary>
        /// Setting the right edge keeps the left edge and changes the width.
        /// </summary>
        public int Right
        {
            get { return Left + Width; }
            set { Width = value - Left; }
        }

        /// <summary>
        /// Setting the bottom edge keeps the top edge and changes the height.
        /// </summary>
        public int Bottom
        {
            get { return Top + Height; }
            set { Height = value - Top; }
        }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; }

        public abstract void Measure(IGuiTextureRegionManager textureRegionManager, int width, int height);
    }
}
