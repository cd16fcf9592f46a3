/*
 * Tests that start card-game scenes through a Session given a scene name, seed 1 and a discarded
 * output writer, then inspect the loaded scene's components. They check a menu command's scene
 * switch, that dealing leaves no zero in the main hand with bidding left at the player or
 * finished, and a played card.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace GameTests
{
    /// <summary>Each scene as the start builds and runs it, seeded.</summary>
    public class StartTests
    {
        [Fact]
        public void AyarlarStartIhaleLoadsIhale()
        {
            Session session = new Session("Ayarlar", 1, TextWriter.Null);
            session.Execute("MainMenuAnima.StartIhale");
            Assert.Equal("Ihale", session.Scene.Name);
            Assert.NotNull(session.Scene.Get<OyunTakip>());
        }

        [Fact]
        public void IhaleDealThenBiddingReachesThePersonOrEnds()
        {
            Session session = new Session("Ihale", 1, TextWriter.Null);
            Assert.DoesNotContain(0, session.Scene.Get<SingCardControler>().MainPlayerValueofCards);
            // Either marker counts as finished bidding, so the test passes whether the seeded deal
            // ends the round or hands the bid to the player.
            bool ended = session.Scene.Get<OyunTakip>().KozNe1.activeSelf || session.Scene.Faces.Any(f => f.GetComponent<CardsAttributes>().Value > 2000);
            Assert.True(session.Scene.Get<ArtirmaBtnAttributes>().PanelLabel.activeSelf || ended);
        }

        [Fact]
        public void BatakDealThenBiddingReachesThePersonOrEnds()
        {
            Session session = new Session("Batak", 1, TextWriter.Null);
            Assert.DoesNotContain(0, session.Scene.Get<BatakSingCardControler>().MainPlayerValueofCards);
            Assert.True(session.Scene.Get<BatakArtirmaBtnAttributes>().PanelLabel.activeSelf || session.Scene.Faces[26].GetComponent<BatakCardsAttributes>().Value > 2000);
        }

        [Fact]
        public void KagitClickIsTakenAndTheComputersFollow()
        {
            Session session = new Session("Kagit", 1, TextWriter.Null);
            KagitSingCardControler cards = session.Scene.Get<KagitSingCardControler>();
            int led = cards.MainPlayerValueofCards[0];
            session.Execute("click " + led);
            Assert.DoesNotContain(led, cards.MainPlayerValueofCards);
            // Counting only values above zero, each of the four hands must hold twelve cards after
            // one click, which the test takes as the computers having followed the led card.
            Assert.Equal(new[] { 12, 12, 12, 12 }, new[] { cards.MainPlayerValueofCards, cards.PlayerAValueofCards, cards.PlayerBValueofCards, cards.PlayerCValueofCards }.Select(hand => hand.Count(v => v > 0)));
        }
    }
}
