/*
 * Keeps a target's position, rotation and scale equal to a controller's by copying them on each
 * update. The constructor copies them once straight away, so the target matches before the first
 * update.
 */
namespace ZenviRix.MonoGame.Windows
{
    public class TransfomComponent : CraftworkComponent, IUpdatable
    {
        private ITransformable _controller;
        private ITransformable _target;

        public TransfomComponent(ITransformable controller, ITransformable target)
        {
            _controller = controller;
            _target = target;
            Update(0.0f);
        }

        public bool Update(float deltaTime)
        {
            _target.Position = _controller.Position;
            _target.Rotation = _controller.Rotation;
            _target.Scale = _controller.Scale;
            return true;
        }
    }
}
