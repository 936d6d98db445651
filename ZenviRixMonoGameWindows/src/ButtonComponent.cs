/*
 * Groups a rectangle shape under one component: creating the button attaches its rectangle to the
 * builder, and destroying it detaches that same instance.
 */
namespace ZenviRix.MonoGame.Windows
{
    public class ButtonComponent : AggregateComponent
    {
        public ButtonComponent(RectangleComponent rectangle)
        {
            Shape = rectangle;
        }

        public RectangleComponent Shape { get; private set; }

        public override void Create(IComponentBuilder builder)
        {
            builder.Attach<RectangleComponent>(Shape);
        }

        public override void Destroy(IComponentBuilder builder)
        {
            builder.Detach<RectangleComponent>(Shape);
        }
    }
}
