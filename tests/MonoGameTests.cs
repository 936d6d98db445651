/*
 * Unit tests for the MonoGame components that need no window: flip animation, sprite sizing,
 * transform and velocity, key listeners and button hit tests. Components are attached to a
 * ComponentBuilder and advanced with Update(elapsed seconds), and the tests check the results
 * after those steps. Keyboard state is set through MonoGame's own internal hook, so key listeners
 * read it as they would in a game.
 */
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using ZenviRix.MonoGame.Windows;
using Xunit;

namespace ZenviRix.Tests
{
    public class MonoGameTests
    {
        /// <summary>
        /// Keeps the attached sprites in order, as MonoGameComponentBuilder does for drawing.
        /// </summary>
        internal class SpriteBuilder : ComponentBuilder
        {
            /// <summary>
            /// Only sprites are added, so the list never holds null.
            /// </summary>
            public List<SpriteComponent> Sprites = new List<SpriteComponent>();

            public override T Attach<T>(T component)
            {
                if (component is SpriteComponent)
                {
                    Sprites.Add(component as SpriteComponent);
                }

                return base.Attach(component);
            }

            public override void Detach<T>(T component)
            {
                // A non-sprite arrives here as null, which matches nothing in the list and removes
                // nothing.
                Sprites.Remove(component as SpriteComponent);
                base.Detach(component);
            }
        }

        /// <summary>
        /// Serves as the controller for VelocityComponent and TransfomComponent, with plain
        /// settable position, rotation, scale and velocity.
        /// </summary>
        class Mover : ITransformable, IVelocity
        {
            public Vector2 Position { get; set; }

            public float Rotation { get; set; }

            public Vector2 Scale { get; set; }

            public Vector2 Velocity { get; set; }
        }

        /// <summary>
        /// Sets the keys held down, as MonoGame's platform does from the window's key events.
        /// </summary>
        internal static void HoldKeys(params Keys[] keys)
        {
            // Passing no keys releases every key, which the key-up test uses.
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new List<Keys>(keys) });
        }

        static SpriteComponent Sprite(int width)
        {
            // A null texture is enough where only sizes and positions are checked; the region is
            // width by 100 pixels.
            return new SpriteComponent(null, new TextureRegion("sprite", 0, 0, width, 100));
        }

        [Fact]
        public void FlipAnimationSwapsSpritesAtZeroWidth()
        {
            var builder = new SpriteBuilder();
            var back = builder.Attach(Sprite(100));
            var front = Sprite(100);
            builder.Attach(new FlipAnimationComponent(back, front, 1.0f));

            // With a duration of 1.0, the back has narrowed to half width after 0.5 s, so it
            // reaches zero width at the full second.
            builder.Update(0.25f);
            builder.Update(0.25f);
            Assert.Equal(0.5f, back.Scale.X);
            builder.Update(0.25f);
            builder.Update(0.25f);
            // At zero width the front replaces the back among the attached sprites and starts at
            // zero width itself.
            Assert.Equal(new[] { front }, builder.Sprites);
            Assert.Equal(0.0f, front.Scale.X);
        }

        [Fact]
        public void ScaledSpriteStaysCentredOnItsPosition()
        {
            var sprite = Sprite(100);
            sprite.Position = new Vector2(10.7f, 20);
            sprite.Scale = new Vector2(0.5f, 1.0f);

            // Width 100 × 0.5 is 50, trimmed by 25 on each side: 10.7 + 25 lands at 35, so the
            // fraction is dropped rather than rounded; height is unscaled, so Y stays 20.
            Assert.Equal(new Rectangle(35, 20, 50, 100), sprite.DrawRectangle);
        }

        [Fact]
        public void TransformAndVelocityMoveTheirTargets()
        {
            var controller = new Mover { Position = new Vector2(5, 6), Rotation = 1, Scale = new Vector2(2, 3), Velocity = new Vector2(100, -50) };
            var target = Sprite(10);
            var builder = new ComponentBuilder();
            builder.Attach(new VelocityComponent(controller));
            builder.Attach(new TransfomComponent(controller, target));
            // Scale is copied from the controller before any Update runs.
            Assert.Equal(new Vector2(2, 3), target.Scale);

            builder.Update(0.5f);
            builder.Update(0.5f);

            // Two half-second frames move the controller by one second of velocity,
            // (5,6)+(100,-50), and the target holds that final position, so each frame's move
            // lands before the copy.
            Assert.Equal(new Vector2(105, -44), target.Position);
            Assert.Equal(1, target.Rotation);
        }

        [Fact]
        public void KeyUpFiresOnceOnReleaseAndKeyDownWhileHeld()
        {
            int ups = 0;
            int downs = 0;
            var builder = new ComponentBuilder();
            builder.Attach(new KeyUpListener(Keys.F9, () => ups++));
            builder.Attach(new KeyDownListener(Keys.F9, () => downs++));

            HoldKeys(Keys.F9);
            builder.Update(0.1f);
            builder.Update(0.1f);
            // While the key is held, KeyDown fires on every update and KeyUp not at all.
            Assert.Equal((0, 2), (ups, downs));
            HoldKeys();
            builder.Update(0.1f);
            builder.Update(0.1f);
            // Release fires KeyUp once on the transition; a second update with nothing held adds
            // nothing.
            Assert.Equal((1, 2), (ups, downs));
        }

        [Fact]
        public void ButtonShapeTestsHitsWithinItsRectangle()
        {
            var button = new ButtonComponent(new RectangleComponent(new Rectangle(100, 50, 128, 128)));

            // Contains follows XNA's Rectangle: left and top edges are inclusive, right and bottom
            // exclusive, so x 100..227 and y 50..177 hit while 228 and 49 miss.
            Assert.True(button.Shape.Contains(100, 50));
            Assert.True(button.Shape.Contains(227, 177));
            Assert.False(button.Shape.Contains(228, 100));
            Assert.False(button.Shape.Contains(150, 49));
        }
    }
}
