/*
 * Plays the toddler memory game through the shared fixture. It covers the title's six decks,
 * opening an unlocked deck, the free version's answer to a locked deck, Escape on both screens,
 * and a round's turning, matching and restart. Screens are built with a fresh activity and shown
 * for half a second. A round's cards are read from the screen's private _memoryGame field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using ZenviRix.ToddlerMemoryGame;
using ZenviRix.ToddlerMemoryGame.Free.Android;
using Xunit;

namespace ZenviRix.Tests
{
    [Collection("Game")]
    public class GameTests
    {
        GameFixture _fixture;

        public GameTests(GameFixture fixture)
        {
            _fixture = fixture;
        }

        TitleScreen ShowTitle()
        {
            var title = new TitleScreen(_fixture.Game, new Activity1());
            _fixture.Show(title);
            return title;
        }

        List<Card> ShowRound(string atlas)
        {
            _fixture.Show(new GameScreen(_fixture.Game, atlas, new Activity1()));
            return Cards();
        }

        List<Card> Cards()
        {
            return GameFixture.Field<MemoryGame>(_fixture.Game.CurrentScreen, "_memoryGame").Cards.Cast<Card>().ToList();
        }

        [Fact]
        public void TitleShowsEveryDeckFaceUpWithALockUnderEachLockedDeck()
        {
            var title = ShowTitle();
            Color[] pixels = _fixture.Draw();

            var cards = GameFixture.Field<IDictionary>(title, "_cardDeckMap").Keys.Cast<Card>().ToList();
            Assert.Equal(new[] { 800, 480 }, new[] { _fixture.Game.Window.ClientBounds.Width, _fixture.Game.Window.ClientBounds.Height });
            Assert.Equal(6, cards.Count);
            Assert.All(cards, card => Assert.Equal(CardFacing.FaceUp, card.Facing));
            // The pixel at 10,10 serves as background; pixels are stored row by row, 800 to a row,
            // so x,y sits at y * 800 + x.
            Color background = pixels[10 * 800 + 10];
            // A deck counts as locked when the pixel 16 right of and 144 below its card's position
            // is not the background colour.
            var locked = cards.Select(card => pixels[((int)card.Position.Y + 144) * 800 + (int)card.Position.X + 16] != background);
            Assert.Equal(new[] { false, false, true, true, true, true }, locked);
        }

        [Fact]
        public void TappingAnOpenDeckStartsARoundWithIt()
        {
            ShowTitle();

            _fixture.Tap(400, 100);

            Assert.IsType<GameScreen>(_fixture.Game.CurrentScreen);
            Assert.All(Cards(), card => Assert.StartsWith("Cars", card.ImageName));
        }

        [Fact]
        public void TappingALockedDeckTwiceShowsTheMessageThenTheStoreListing()
        {
            var title = ShowTitle();
            var output = new StringWriter();
            TextWriter console = Console.Out;
            // Output is captured because the stubs write toasts and started intents to standard
            // output; finally restores it even if a tap throws.
            Console.SetOut(output);
            try
            {
                _fixture.Tap(500, 100);
                _fixture.Tap(500, 100);
            }
            finally
            {
                Console.SetOut(console);
            }

            // Line endings are reduced to \n so the comparison also holds on Windows. The last
            // line is the stub's StartActivity writing the intent's action and link, and the title
            // stays the current screen.
            Assert.Equal("Only available in the full version\nTap again to unlock\nStartActivity: android.intent.action.VIEW market://details?id=com.zenvirix.toddlermemorygame\n", output.ToString().Replace("\r", ""));
            Assert.Same(title, _fixture.Game.CurrentScreen);
        }

        [Fact]
        public void EscapeOnTheTitleEndsTheGame()
        {
            ShowTitle();
            bool exiting = false;
            _fixture.Game.Exiting += (sender, e) => exiting = true;

            _fixture.Press(Keys.Escape);
            _fixture.Game.RunOneFrame();

            Assert.True(exiting);
        }

        [Fact]
        public void RoundTurnsCardsMatchesPairsAndTurnsBackAMismatch()
        {
            List<Card> cards = ShowRound("AnimalsCardAtlas.xml");
            Assert.Equal(12, cards.Count);
            // All 12 positions are distinct and lie on a 4 by 3 grid 140 apart: x in 115, 255,
            // 395, 535 and y in 35, 175, 315.
            Assert.Equal(12, cards.Select(card => card.Position).Distinct().Count(position => (position.X - 115) % 140 == 0 && position.X <= 535 && (position.Y - 35) % 140 == 0 && position.Y <= 315));
            Assert.All(cards, card => Assert.Equal(CardFacing.FaceDown, card.Facing));
            Card first = cards[0];
            Card mismatch = cards.First(card => card.ImageName != first.ImageName);
            Card third = cards.Last(card => card.ImageName != first.ImageName && card.ImageName != mismatch.ImageName);

            _fixture.Tap(first);
            // A second tap on a card already face up leaves it face up.
            _fixture.Tap(first);
            Assert.Equal(CardFacing.FaceUp, first.Facing);
            _fixture.Tap(mismatch);
            // While first and mismatch are both showing, tapping third leaves it face down.
            _fixture.Tap(third);
            Assert.Equal(new[] { CardFacing.FaceUp, CardFacing.FaceUp, CardFacing.FaceDown }, new[] { first.Facing, mismatch.Facing, third.Facing });
            _fixture.Run(1.2f);
            Assert.Equal(new[] { CardFacing.FaceDown, CardFacing.FaceDown }, new[] { first.Facing, mismatch.Facing });

            Card pair = cards.Last(card => card.ImageName == first.ImageName);
            _fixture.Tap(first);
            _fixture.Tap(pair);
            // Right after the two taps the pair is not yet matched; half a second later both are.
            Assert.False(first.IsMatched);
            _fixture.Run(0.5f);
            Assert.True(first.IsMatched && pair.IsMatched);
        }

        [Fact]
        public void WonRoundTurnsEveryCardOverThenStartsANewRoundWithTheSameDeck()
        {
            List<Card> cards = ShowRound("AnimalsCardAtlas.xml");
            Screen round = _fixture.Game.CurrentScreen;

            // Sorting by image name puts each pair's two cards side by side, so every pair is
            // tapped in turn.
            foreach (Card card in cards.OrderBy(card => card.ImageName))
            {
                _fixture.Tap(card);
            }

            _fixture.Run(1.0f);
            Assert.All(cards, card => Assert.True(card.IsMatched));
            // 4.3 more seconds leave the won round on screen with every card face down; 0.6 after
            // that, a new round with the same Animals deck has replaced it.
            _fixture.Run(4.3f);
            Assert.Same(round, _fixture.Game.CurrentScreen);
            Assert.All(cards, card => Assert.Equal(CardFacing.FaceDown, card.Facing));
            _fixture.Run(0.6f);
            Assert.NotSame(round, _fixture.Game.CurrentScreen);
            Assert.All(Cards(), card => Assert.StartsWith("Animals", card.ImageName));
        }

        [Fact]
        public void EscapeInARoundReturnsToTheTitle()
        {
            ShowRound("CarsCardAtlas.xml");

            _fixture.Press(Keys.Escape);

            Assert.IsType<TitleScreen>(_fixture.Game.CurrentScreen);
        }
    }
}
