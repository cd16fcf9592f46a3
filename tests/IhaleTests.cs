using System;
using System.IO;
using System.Linq;
using Xunit;

namespace GameTests
{
    /// <summary>The Ihale scene as the start builds it, seeded.</summary>
    public class IhaleTests
    {
        static int Suit(int value)
        {
            return value % 1000 / 100;
        }

        [Fact]
        public void KupaButtonMakesTheHeartsAndOnlyThemTrumps()
        {
            Session session = new Session("Ihale", 1, TextWriter.Null);
            session.Execute("ArtirmaBtnAttributes.SevenSetArtima");
            Assert.True(session.Scene.Get<OyunTakip>().KozNe1.activeSelf);

            session.Execute("SingCardControler.SetHeart");
            SingCardControler cards = session.Scene.Get<SingCardControler>();
            int[] faces = session.Scene.Faces.Select(f => f.GetComponent<CardsAttributes>().Value).ToArray();
            int[] hands = cards.MainPlayerValueofCards.Concat(cards.PlayerAValueofCards).Concat(cards.PlayerBValueofCards).Concat(cards.PlayerCValueofCards).ToArray();
            Assert.Equal(13, faces.Count(v => v > 2000));
            Assert.Equal(13, hands.Count(v => v > 2000));
            Assert.All(faces.Concat(hands), v => Assert.Equal(Suit(v) == 3, v > 2000));
        }

        [Fact]
        public void TakenClickMovesTheTurnOnAndTheTrickGoesToItsHighestCard()
        {
            Session session = new Session("Ihale", 1, TextWriter.Null);
            PlayerActions actions = session.Scene.Get<PlayerActions>();
            session.Execute("ArtirmaBtnAttributes.SevenSetArtima");
            session.Execute("SingCardControler.SetClub");
            Assert.Equal(0, actions.TurnOfPlayer);

            int led = Play.FirstTaken(session, session.Scene.Get<SingCardControler>().MainPlayerValueofCards, () => actions.TurnOfPlayer);
            Assert.NotEqual(0, led);
            int[] table = actions.MiddleCardsVALUE.ToArray();
            Assert.Equal(led, table[0]);
            Assert.Contains(table, v => v > 2000);
            session.Settle();
            int[] won = new int[4];
            won[Array.IndexOf(table, table.Max())] = 1;
            Assert.Equal(won, session.Scene.Get<OyunTakip>().SkorOfTur);
        }
    }
}
