/*
 * Checks the engine's component model without graphics. Builders update what is attached to them,
 * delayed actions fire once after their delay, and animations run to their end or loop. A frame
 * counter reports once per second, and a component collection raises its events. The nested
 * classes supply a component that counts its updates and an aggregate whose Create and Destroy
 * attach and detach that counter.
 */
using System.Collections.Generic;
using Xunit;

namespace ZenviRix.Tests
{
    public class EngineTests
    {
        class Counter : CraftworkComponent, IUpdatable
        {
            public int Updates;

            public bool Update(float deltaTime)
            {
                Updates++;
                return true;
            }
        }

        class Aggregate : AggregateComponent
        {
            public Counter Part = new Counter();

            public override void Create(IComponentBuilder builder)
            {
                builder.Attach(Part);
            }

            public override void Destroy(IComponentBuilder builder)
            {
                builder.Detach(Part);
            }
        }

        [Fact]
        public void EngineRunsEachBuilderEveryFrameAndBuildersDropFinishedComponents()
        {
            var engine = new CraftworkEngine();
            var first = new ComponentBuilder();
            var second = new ComponentBuilder();
            engine.ComponentBuilders.Add(first);
            engine.ComponentBuilders.Add(second);
            int fired = 0;
            // Frames of 0.25 seconds reach the 0.5 second delay on the second update; the two
            // later frames add nothing, so fired ends at one.
            first.Attach(new DelayedAction(() => fired++, 0.5f));
            var aggregate = second.Attach(new Aggregate());

            Assert.True(engine.Update(0.25f));
            Assert.Equal(0, fired);
            for (int frame = 0; frame < 3; frame++)
            {
                engine.Update(0.25f);
            }

            Assert.Equal(1, fired);
            // Attaching the aggregate attached its Part through Create, so the part was updated on
            // all four frames.
            Assert.Equal(4, aggregate.Part.Updates);

            // Detach runs Destroy, which removes the part, so a further frame leaves the count at
            // four.
            second.Detach(aggregate);
            engine.Update(0.25f);
            Assert.Equal(4, aggregate.Part.Updates);
        }

        [Fact]
        public void DelayedActionsFireOnceWithTheirParameter()
        {
            var builder = new ComponentBuilder();
            var seen = new List<string>();
            // seen.Add is the action and card its argument; after 0.2, 0.1 and 1.0 seconds it has
            // run exactly once.
            builder.Attach(new DelayedAction<string>(seen.Add, "card", 0.3f));

            builder.Update(0.2f);
            Assert.Empty(seen);
            builder.Update(0.1f);
            builder.Update(1.0f);
            Assert.Equal(new[] { "card" }, seen);
        }

        [Theory]
        [InlineData(0.0f, 1.0f, 0.5f)]
        [InlineData(1.0f, 0.0f, 0.5f)]
        public void FloatAnimationRunsToItsEndValueInEitherDirection(float start, float end, float middle)
        {
            var animation = new FloatAnimation(start, end, 2.0f);

            // 1.0 of the 2.0 second duration gives the midpoint 0.5 in either direction.
            Assert.True(animation.Update(1.0f));
            Assert.Equal(middle, animation.CurrentValue);
            // The total of 2.5 seconds passes the end, so Update returns false and the value stops
            // exactly at the end value.
            Assert.False(animation.Update(1.5f));
            Assert.Equal(end, animation.CurrentValue);
            Assert.False(animation.IsPlaying);
            // A zero-length animation is finished on its first update.
            Assert.False(new FloatAnimation(end, end, 0).Update(0.5f));
        }

        [Fact]
        public void KeyFrameAnimationLoopsBackToItsFirstFrame()
        {
            var frames = new[] { new KeyFrame(0), new KeyFrame(1), new KeyFrame(2), new KeyFrame(3) };
            // Four frames over 1.0 second last 0.25 seconds each, so one step reaches frame 1 and
            // four steps wrap back to frame 0.
            var animation = new KeyFrameAnimation(frames, 1.0f);

            animation.Update(0.25f);
            Assert.Equal(1, animation.CurrentFrame.Index);
            animation.Update(0.25f);
            animation.Update(0.25f);
            animation.Update(0.25f);
            Assert.Equal(0, animation.CurrentFrame.Index);
        }

        [Fact]
        public void FrameCounterPublishesTheFramesOfEachSecond()
        {
            var counter = new FrameCounter();

            for (int frame = 0; frame < 3; frame++)
            {
                counter.Update(0.25f);
            }

            // Three frames make 0.75 seconds, short of a full second, so nothing is published yet;
            // the fourth completes the second and publishes 4.
            Assert.Equal(0, counter.FramesPerSecond);
            counter.Update(0.25f);
            Assert.Equal(4, counter.FramesPerSecond);
        }

        [Fact]
        public void ComponentCollectionRaisesAddedAndRemoved()
        {
            var collection = new ComponentCollection();
            var added = new List<CraftworkComponent>();
            var removed = new List<CraftworkComponent>();
            collection.ComponentAdded += (sender, e) => added.Add(e.Component);
            collection.ComponentRemoved += (sender, e) => removed.Add(e.Component);
            var first = new Counter();
            var second = new Counter();

            collection.Add(first);
            collection.Add(second);
            // Clear raises ComponentRemoved for the component still held, so both lists end as
            // first then second.
            Assert.True(collection.Remove(first));
            collection.Clear();

            Assert.Equal(new CraftworkComponent[] { first, second }, added);
            Assert.Equal(new CraftworkComponent[] { first, second }, removed);
            Assert.Empty(collection);
        }
    }
}
