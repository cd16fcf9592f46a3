/*
 * Calls single rule methods of the Ihale components directly with chosen inputs: value-to-face
 * mapping, sorting, bid and target rounding, the computers' trump and target reckoning, their lead
 * and discard choices, and the all-trump check.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace GameTests
{
    /// <summary>The rules the Ihale game rests on, through the components of the scene as the start builds it.</summary>
    public class RuleTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own seed-1
        /// session.
        /// </summary>
        readonly Session session = new Session("Ihale", 1, TextWriter.Null);

        [Fact]
        public void FindIndexerTurnsEveryDealtAndTrumpValueBackIntoItsFace()
        {
            SingCardControler cards = session.Scene.Get<SingCardControler>();
            // Faces run by suit in blocks of 13 with rank 21 first: 1102 is 1, 1413 is 39 + 12 =
            // 51, and the trump thousands are ignored, so 2305 is 26 + 4 = 30.
            Assert.Equal(1, cards.FindIndexer(1102));
            Assert.Equal(0, cards.FindIndexer(1121));
            Assert.Equal(51, cards.FindIndexer(1413));
            Assert.Equal(39, cards.FindIndexer(2421));
            Assert.Equal(30, cards.FindIndexer(2305));
            Assert.Equal(13, cards.FindIndexCalculater(1221, 1200, 0, 1));
            // Afterwards every face's current value maps back to its own index.
            cards.SetupNewValuesAfterSelection(13);
            Assert.All(Enumerable.Range(0, 52), i => Assert.Equal(i, cards.FindIndexer(session.Scene.Faces[i].GetComponent<CardsAttributes>().Value)));
        }

        [Fact]
        public void SetCardOrderSortsAHandUpward()
        {
            int[] hand = { 1405, 0, 2102, 1121, 1302, 0, 1213, 1102, 2421, 1110, 1413, 1203, 1309 };
            session.Scene.Get<SingCardControler>().SetCardOrder(hand);
            // Sorting is by plain value, so empty slots (0) come first and trumps last.
            Assert.Equal(new[] { 0, 0, 1102, 1110, 1121, 1203, 1213, 1302, 1309, 1405, 1413, 2102, 2421 }, hand);
        }

        [Fact]
        public void ReturnToIntKeepsWholeBidsAndGivesFourBelowFive()
        {
            OyunTakip game = session.Scene.Get<OyunTakip>();
            // Bids 5 to 13 come back unchanged; anything below 5 becomes 4.
            Assert.Equal(Enumerable.Range(5, 9), Enumerable.Range(5, 9).Select(bid => game.ReturnToInt(bid)));
            Assert.Equal(4, game.ReturnToInt(4));
            Assert.Equal(4, game.ReturnToInt(2));
        }

        [Fact]
        public void RoundTotalTargetDropsAFractionAboveFour()
        {
            AITargetScore target = session.Scene.Get<AITargetScore>();
            // Between 4 and 13 a half is dropped (7.5 to 7, 4.5 to 4); 3.5 and 13.5 stay, and
            // whole numbers pass through.
            Assert.Equal(7, target.RoundTotalTarget(7.5));
            Assert.Equal(12, target.RoundTotalTarget(12.5));
            Assert.Equal(4, target.RoundTotalTarget(4.5));
            Assert.Equal(9, target.RoundTotalTarget(9));
            Assert.Equal(3.5, target.RoundTotalTarget(3.5));
            Assert.Equal(13.5, target.RoundTotalTarget(13.5));
        }

        [Fact]
        public void FindTheKozTakesTheEarlierSuitOnATie()
        {
            // Counts 4, 6, 6, 2 tie at 6 for suit indexes 1 and 2; the earlier, 1, goes to
            // KozSave[2] and sets the matching flag.
            session.Scene.Get<AIihale>().FindTheKoz(4, 6, 6, 2, 2);
            Assert.Equal(1, session.Scene.Get<OyunTakip>().KozSave[2]);
            Assert.True(session.Scene.Get<AITargetScore>().KaroKoz);
            Assert.False(session.Scene.Get<AITargetScore>().KupaKoz);
        }

        [Fact]
        public void TargetKozOptionalScoreSharesTheSpareTrumpsOverShortSuits()
        {
            AITargetScore target = session.Scene.Get<AITargetScore>();
            // Results fit min(3 - second argument, TotalKozCardNum), each taken off
            // TotalKozCardNum: 5 gives 3 and leaves 2, then 2 and leaves 0, then 0.
            target.TotalKozCardNum = 5;
            Assert.Equal(3, target.TargetKozOptionalScore(0, 0));
            Assert.Equal(2, target.TargetKozOptionalScore(0, 1));
            Assert.Equal(0, target.TargetKozOptionalScore(0, 0));
            target.TotalKozCardNum = 1;
            Assert.Equal(1, target.TargetKozOptionalScore(0, 1));
            target.TotalKozCardNum = 2;
            Assert.Equal(1, target.TargetKozOptionalScore(0, 2));
            Assert.Equal(0, target.TargetKozOptionalScore(0, 3));
            Assert.Equal(1, target.TotalKozCardNum);
        }

        [Fact]
        public void FindYourStrategyReadsEachSuitsOwnCardsAndOffersASuitHeadedByItsAce()
        {
            AIPlayers ai = session.Scene.Get<AIPlayers>();
            ai.ResetAllVakues();
            // A king on top is held back from a suit whose ace has gone: diamonds, and hearts as koz.
            ai.EnteredCards[13] = 1221;
            // Indexes 13 and 26 are rank-21 faces of suit digits 2 and 3; face slots below use
            // these indexes, padded with 100.
            ai.EnteredCards[26] = 2321;
            ai.FindYourStrategy(Play.Slots(0, 1205, 1213), Play.Slots(100, 17, 25), 1, true);
            ai.FindYourStrategy(Play.Slots(0, 2304, 2313), Play.Slots(100, 29, 38), 1, true);
            Assert.Equal(0, ai.FlagCounter);

            // The suit's 21 is held, so the suit is offered: 1121 at face 0, then 1105 at face 4.
            ai.FindYourStrategy(Play.Slots(0, 1105, 1121), Play.Slots(100, 4, 0), 1, true);
            Assert.Equal(new[] { 1121, 1105, 0 }, ai.PosibleCards.Take(3));
            Assert.Equal(new[] { 0, 4 }, ai.PosibleCardsInd.Take(2));
        }

        [Fact]
        public async Task AComputerHoldingOnlyKozLeadsOneBeforeKozIsOpen()
        {
            int[] hand = Play.Slots(0, 2105, 2107), faces = Play.Slots(200, 4, 6);
            int[] allowed = new int[53], allowedFaces = new int[53];
            allowed[0] = 2107;
            allowedFaces[0] = 6;
            Assert.False(session.Scene.Get<OyunTakip>().CanKoz);
            AIPlayers ai = session.Scene.Get<AIPlayers>();
            Transform place = session.Scene.Get<SingCardControler>().APlayerGamePlace;
            // Runs on a worker task with a 10-second limit, so a choice that never returns fails
            // the test instead of blocking the run.
            Task lead = Task.Run(() => ai.ChooseFirstCard(allowed, allowedFaces, 1, place, hand, faces));
            Assert.Same(lead, await Task.WhenAny(lead, Task.Delay(10000)));
            Assert.Contains(session.Scene.Get<PlayerActions>().MiddleCardsVALUE[1], hand.Take(2));
        }

        [Fact]
        public void AComputerThatCannotFollowMayDiscardTheCardOfFaceZero()
        {
            PlayersAttributes seats = session.Scene.Get<PlayersAttributes>();
            seats.ResetAllVariables();
            // Face slots 11, 0, 15 and 31 belong to 1112, 1121, 1203 and 1306; rank 3 is picked
            // first.
            int[] picked = Play.Discards(seats.FindRestOfArray);
            Assert.Equal(1203, picked[0]);
            Assert.Contains(1121, picked);
        }

        [Fact]
        public void IsCardsMainPlayerKozOnlyWhenEveryCardLeftIsATrump()
        {
            SingCardControler cards = session.Scene.Get<SingCardControler>();
            // Empty slots (0) are skipped; a single card at or below 2000, here 1405, makes the
            // check false.
            new[] { 0, 0, 2102, 0, 2110, 0, 0, 0, 0, 0, 0, 0, 2121 }.CopyTo(cards.MainPlayerValueofCards, 0);
            Assert.True(cards.IsCardsMainPlayerKoz());
            cards.MainPlayerValueofCards[0] = 1405;
            Assert.False(cards.IsCardsMainPlayerKoz());
        }
    }
}
