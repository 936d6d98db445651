/*
 * Flips from one sprite to another by shrinking the first sprite's horizontal scale from 1 to 0,
 * then swapping in the second sprite and growing its scale from 0 to 1. Create must run before
 * Update, because Update reads the builder and animation that Create stores.
 */
using Microsoft.Xna.Framework;

namespace ZenviRix.MonoGame.Windows
{
	public class FlipAnimationComponent : AggregateComponent, IUpdatable
	{
		private IComponentBuilder _builder;
		private readonly float _totalSeconds;
		private FloatAnimation _floatAnimation;
		private SpriteComponent _fromTarget;
		private SpriteComponent _currentTarget;
		private SpriteComponent _toTarget;

		public FlipAnimationComponent(SpriteComponent fromTarget, SpriteComponent toTarget, float totalSeconds)
		{
			_fromTarget = fromTarget;
			_toTarget = toTarget;
			_totalSeconds = totalSeconds;
			_currentTarget = _fromTarget;
		}

		public override void Create(IComponentBuilder builder)
		{
			_builder = builder;
			_floatAnimation = builder.Attach<FloatAnimation>(new FloatAnimation(1.0f, 0.0f, _totalSeconds * 0.5f));
		}

		public override void Destroy(IComponentBuilder builder)
		{
			builder.Detach<FloatAnimation>(_floatAnimation);
		}

		/// <summary>
		/// Each half lasts half of the total time, so with 2 seconds the first sprite shrinks over
		/// 1 second and the second grows over 1 second. A stopped animation with a negative
		/// Increment starts the second half, and any other stopped animation returns false.
		/// </summary>
		public bool Update(float deltaTime)
		{
			if (!_floatAnimation.IsPlaying)
			{
				if (_floatAnimation.Increment < 0.0f)
				{
					_floatAnimation = _builder.Attach<FloatAnimation>(new FloatAnimation(0.0f, 1.0f, _totalSeconds * 0.5f));
					_builder.Detach<SpriteComponent>(_fromTarget);
					_builder.Attach<SpriteComponent>(_toTarget);
					_currentTarget = _toTarget;
				}
				else
				{
					return false;
				}
			}

			_currentTarget.Scale = new Vector2(_floatAnimation.CurrentValue, 1.0f);
			return true;
		}
	}
}
