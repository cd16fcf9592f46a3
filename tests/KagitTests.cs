/*
 * Plays a whole seeded Kagit round through the person's clicks, checking that each trick goes to
 * the seat of the highest card and that thirteen tricks move the trick counts into the game score.
 * It also checks the computers' discard choice and the return to the menu.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace GameTests
{
    /// <summary>The Kagit scene as the start builds it, seeded.</summary>
    public class KagitTests
    {
        [Fact]
        public void EachTrickGoesToItsWinnerAndThirteenEndTheRound()
        {
            Session session = new Session("Kagit", 1, TextWriter.Null);
            KagitSingCardControler cards = session.Scene.Get<KagitSingCardControler>();
            KagitPlayerActions actions = session.Scene.Get<KagitPlayerActions>();
            KagitOyunTakip game = session.Scene.Get<KagitOyunTakip>();
            int[] won = new int[4];
            for (int trick = 0; trick < 13; trick++)
            {
                // Played slots hold 0, so the first value above 0 is a card still in hand.
                int led = cards.MainPlayerValueofCards.First(v => v > 0);
                Play.Click(session, led);
                int[] table = actions.MiddleCardsVALUE.ToArray();
                won[System.Array.IndexOf(table, table.Max())]++;
                session.Settle();
                // After the thirteenth trick the round ends and SkorOfTur is cleared, so the
                // running count is only compared before it.
                if (trick < 12)
                {
                    Assert.Equal(won, game.SkorOfTur);
                }
            }
            Assert.Contains(won.Skip(1), n => n > 0);
            Assert.Equal(1, game.NumberOfTur);
            Assert.Equal(won, game.SkorOfGame);
            Assert.All(game.SkorOfTur, n => Assert.Equal(0, n));

            // A new deal refills the person's hand and gives the first turn to seat 0; NewGame
            // then clears the game scores.
            session.Execute("KagitScoreTable.NewStartCardDagitma");
            Assert.Equal(13, cards.MainPlayerValueofCards.Count(v => v > 0));
            Assert.Equal(0, actions.TurnOfPlayer);
            session.Execute("KagitScoreTable.NewGame");
            Assert.All(game.SkorOfGame, n => Assert.Equal(0, n));
        }

        [Fact]
        public void AComputerThatCannotFollowDiscardsItsLowestRankFaceZeroIncluded()
        {
            Session session = new Session("Kagit", 1, TextWriter.Null);
            KagitPlayersAttributes seats = session.Scene.Get<KagitPlayersAttributes>();
            seats.ResetAllVariables();
            // The lowest rank, 1203, is chosen first, and the card at face 0 is still gathered.
            int[] picked = Play.Discards(seats.FindRestOfArray);
            Assert.Equal(1203, picked[0]);
            Assert.Contains(1121, picked);
        }

        [Fact]
        public void ReturnAnaMenuOpensTheMenu()
        {
            Session session = new Session("Kagit", 1, TextWriter.Null);
            session.Execute("KagitScoreTable.ReturnAnaMenu");
            Assert.Equal("Ayarlar", session.Scene.Name);
        }
    }
}
