/*
 * Unit tests for the memory game's flip rules and for how Deck deals cards from a texture atlas.
 * Each test builds its game from image names or its atlas from a face count, so the expected
 * results follow directly from the inputs. MemoryGame is driven only through FlipCard, FlipBack
 * and Restart. Each step's FlipState, card facing and match count are then checked.
 */
using System.Linq;
using ZenviRix.ToddlerMemoryGame;
using Xunit;

namespace ZenviRix.Tests
{
    public class MemoryGameTests
    {
        /// <summary>
        /// Minimal ICard holding only facing, image name and match flag, so the game rules run
        /// without graphics; Flip toggles between the two facings.
        /// </summary>
        class FakeCard : ICard
        {
            public FakeCard(string imageName)
            {
                ImageName = imageName;
            }

            public CardFacing Facing { get; set; }

            public string ImageName { get; private set; }

            public bool IsMatched { get; set; }

            public void Flip()
            {
                Facing = Facing == CardFacing.FaceUp ? CardFacing.FaceDown : CardFacing.FaceUp;
            }
        }

        /// <summary>
        /// Cards go in argument order, so a FlipCard index is the position of its name and equal
        /// names form a pair.
        /// </summary>
        static MemoryGame Game(params string[] imageNames)
        {
            var game = new MemoryGame();
            game.Cards.AddRange(imageNames.Select(name => new FakeCard(name)));
            return game;
        }

        /// <summary>
        /// The loop runs 0..faces inclusive, giving faces+1 regions: region 0 is Back at x 0, then
        /// Face1..FaceN at x 128, 256 and so on; Atlas(7) is Back plus seven faces.
        /// </summary>
        static TextureAtlas Atlas(int faces)
        {
            var atlas = new TextureAtlas("Cards.png");
            for (int index = 0; index <= faces; index++)
            {
                atlas.Regions.Add(new TextureRegion(index == 0 ? "Back" : "Face" + index, index * 128, 0, 128, 128));
            }

            return atlas;
        }

        [Fact]
        public void MismatchBlocksFlipsUntilFlippedBackAndFaceUpCardsAreIgnored()
        {
            MemoryGame game = Game("a", "b", "a", "b");

            Assert.Equal(FlipState.FirstCard, game.FlipCard(0));
            // Flipping a card that is already face up is ignored and leaves the first card
            // pending.
            Assert.Equal(FlipState.None, game.FlipCard(0));
            Assert.Equal(FlipState.NoMatch, game.FlipCard(1));
            // After a mismatch no other card turns over until FlipBack, so card 2 stays face down.
            Assert.Equal(FlipState.None, game.FlipCard(2));
            Assert.Equal(CardFacing.FaceDown, game.Cards[2].Facing);

            game.FlipBack();

            Assert.All(game.Cards, card => Assert.Equal(CardFacing.FaceDown, card.Facing));
            Assert.Equal(FlipState.FirstCard, game.FlipCard(2));
        }

        [Fact]
        public void MatchesCountUpToGameOverWhichStartsTheCountAgain()
        {
            MemoryGame game = Game("a", "b", "a", "b");

            game.FlipCard(0);
            Assert.Equal(FlipState.Match, game.FlipCard(2));
            // A match records both cards as FirstCard and SecondCard and raises the count.
            Assert.Equal((1, game.Cards[0], game.Cards[2]), (game.MatchCount, game.FirstCard, game.SecondCard));
            game.FlipCard(3);
            Assert.Equal(FlipState.GameOver, game.FlipCard(1));
            // The last pair returns GameOver instead of Match, and the count is back at 0.
            Assert.Equal(0, game.MatchCount);

            game.Restart();
            Assert.All(game.Cards, card => Assert.Equal(CardFacing.FaceDown, card.Facing));
            game.FlipCard(0);
            // Restart also drops a pending first card, so the next flip begins a new pair.
            game.Restart();
            Assert.Equal(FlipState.FirstCard, game.FlipCard(0));
        }

        [Fact]
        public void DeckDealsPairsOfFacesButNeverTheBackThenNull()
        {
            var deck = new Deck(null, null, Atlas(7), 12);

            // Twelve deals at positions (index, 2*index); the deck was sized for twelve, so a
            // thirteenth deal returns null.
            var cards = Enumerable.Range(0, 12).Select(index => deck.Deal(index, 2 * index)).ToList();

            Assert.Null(deck.Deal(0, 0));
            Assert.Equal(6, cards.GroupBy(card => card.ImageName).Count(pair => pair.Count() == 2));
            Assert.DoesNotContain(cards, card => card.ImageName == "Back");
            // Position comes from the Deal arguments: index 3 gives (3, 6).
            Assert.Equal(new Microsoft.Xna.Framework.Vector2(3, 6), cards[3].Position);
        }

        /// <summary>
        /// With 7 faces and 5 cards the odd card is dropped, leaving 4 (two pairs); with 3 faces
        /// and 12 cards only 3 pairs, 6 cards, can be made.
        /// </summary>
        [Theory]
        [InlineData(7, 5, 4)]
        [InlineData(3, 12, 6)]
        public void DeckDropsAnOddCardAndStopsAtTheFacesItHas(int faces, int cardCount, int dealt)
        {
            var deck = new Deck(null, null, Atlas(faces), cardCount);

            // Counts the non-null results over cardCount deals; every deal past the limit returns
            // null.
            Assert.Equal(dealt, Enumerable.Range(0, cardCount).Count(index => deck.Deal(0, 0) != null));
        }
    }
}
