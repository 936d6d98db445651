/*
 * Moves a target by its velocity times the elapsed time on each update. A velocity of (10, 0) over
 * 0.5 seconds adds 5 to x.
 */
namespace ZenviRix.MonoGame.Windows
{
    public class VelocityComponent : CraftworkComponent, IUpdatable
    {
        private IVelocity _target;

        public VelocityComponent(IVelocity target)
        {
            _target = target;
        }

        public bool Update(float deltaTime)
        {
            _target.Position += _target.Velocity * deltaTime;
            return true;
        }
    }
}
