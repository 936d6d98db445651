/*
 * Gives tests one running game, shared by every class in the Game collection, and drives it from
 * outside. Screens are set directly and time passes in real frames. Taps go into MonoGame's touch
 * panel through its non-public AddEvent, and keys are held for a frame. The pixels of a draw are
 * read back from the back buffer. Test parallelization is off for the whole assembly, so tests
 * never drive this game at the same time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using ZenviRix.MonoGame.Windows;
using ZenviRix.ToddlerMemoryGame;
using ZenviRix.ToddlerMemoryGame.Free.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenviRix.Tests
{
    /// <summary>
    /// One game window for the whole run, since MonoGame's sound cannot start again in the same
    /// process once a game is disposed. Taps and keys reach the game as MonoGame's platform hands
    /// them on.
    /// </summary>
    public class GameFixture : IDisposable
    {
        static readonly MethodInfo AddTouch = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) });

        public GameFixture()
        {
            Game = new GameMain(false, new Activity1());
            // One frame runs before any test, so the game has started before a screen is set.
            Game.RunOneFrame();
        }

        public GameMain Game { get; private set; }

        public void Show(Screen screen)
        {
            Game.CurrentScreen = screen;
            Run(0.5f);
        }

        public void Run(float seconds)
        {
            var watch = Stopwatch.StartNew();
            // Time is measured on the wall clock, so how many frames run depends on how long each
            // frame takes.
            while (watch.Elapsed.TotalSeconds < seconds)
            {
                Game.RunOneFrame();
            }
        }

        public static void Touch(TouchLocationState state, int x, int y)
        {
            // Every touch uses id 1, so the press and release of a tap share one id.
            AddTouch.Invoke(null, new object[] { 1, state, new Vector2(x, y) });
        }

        public void Tap(int x, int y)
        {
            // The press and the release each get a frame of their own.
            Touch(TouchLocationState.Pressed, x, y);
            Game.RunOneFrame();
            Touch(TouchLocationState.Released, x, y);
            Game.RunOneFrame();
        }

        public void Tap(Card card)
        {
            Tap((int)card.Position.X + 64, (int)card.Position.Y + 64);
        }

        public void Press(Keys key)
        {
            MonoGameTests.HoldKeys(key);
            Game.RunOneFrame();
            MonoGameTests.HoldKeys();
            Game.RunOneFrame();
        }

        /// <summary>
        /// Draws the current screen's sprites as GameMain does and reads the pixels back.
        /// </summary>
        public Color[] Draw()
        {
            var builder = (MonoGameComponentBuilder)Game.CurrentScreen.ComponentBuilder;
            builder.Draw(0, Color.Black, Vector3.One);
            var pixels = new Color[Game.ScreenWidth * Game.ScreenHeight];
            Game.GraphicsDevice.GetBackBufferData(pixels);
            return pixels;
        }

        public static T Field<T>(object owner, string name)
        {
            // GetField with these flags finds private fields declared on the owner's runtime type,
            // not those private to a base class.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
