/*
 * Checks the Ihale scene end to end from a seeded Session: names and hand count read from
 * PlayerPrefs, the deal, bidding between the person (seat 0) and three computers, trump choice,
 * trick play with its refusals, the score table and scene changes. Each test builds its own
 * Session, runs handler calls or clicks through Execute, then reads component fields, PlayerPrefs
 * and the screen text the Session writes. A card value's hundreds digit is its suit, its last two
 * digits its rank, and a value above 2000 marks a trump.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace GameTests
{
    /// <summary>The Ihale scene as the start builds it, seeded.</summary>
    public class IhaleTests
    {
        /// <summary>
        /// Drops the trump thousands before reading the suit digit: 2305 % 1000 = 305, and 305 /
        /// 100 = 3, the same suit as 1305.
        /// </summary>
        static int Suit(int value)
        {
            return value % 1000 / 100;
        }

        /// <summary>
        /// Joins the four seats' hands, person first, so one assertion can cover every dealt card.
        /// </summary>
        static int[] Hands(SingCardControler cards)
        {
            return cards.MainPlayerValueofCards.Concat(cards.PlayerAValueofCards).Concat(cards.PlayerBValueofCards).Concat(cards.PlayerCValueofCards).ToArray();
        }

        [Fact]
        public void UnsetNamesAndHandsGetTheirDefaults()
        {
            Session session = new Session("Ihale", 1, TextWriter.Null);
            // With nothing stored, opening Ihale directly fills in the three names and a hand
            // count of 5, which OyunTakip and SetNames then pick up.
            Assert.Equal(new[] { "Ali", "Arda", "Efe" }, new[] { PlayerPrefs.GetString("Player_1"), PlayerPrefs.GetString("Player_2"), PlayerPrefs.GetString("Player_3") });
            Assert.Equal(5, PlayerPrefs.GetInt("ElSayisi"));
            Assert.Equal(5, session.Scene.Get<OyunTakip>().MaxNumberOfTur);
            Assert.Equal("Ali", session.Scene.Get<SetNames>().Player_1.text);
        }

        [Fact]
        public void StoredNamesAndHandsAreKeptAndShown()
        {
            Session session = new Session("Ayarlar", 1, TextWriter.Null);
            // Values are stored in the menu scene before StartIhale, so the Ihale start keeps
            // them; Player_1, left unset, still gets its default.
            PlayerPrefs.SetString("Player_2", "Deniz");
            PlayerPrefs.SetInt("ElSayisi", 10);
            session.Execute("MainMenuAnima.StartIhale");
            Assert.Equal("Deniz", PlayerPrefs.GetString("Player_2"));
            Assert.Equal("Ali", PlayerPrefs.GetString("Player_1"));
            Assert.Equal(10, PlayerPrefs.GetInt("ElSayisi"));
            Assert.Equal(10, session.Scene.Get<OyunTakip>().MaxNumberOfTur);
            Assert.Equal("Deniz", session.Scene.Get<SetNames>().Player_2.text);
        }

        [Fact]
        public void DealGivesThirteenSortedCardsASeatAndTheHolderOfTheTwoOfClubsOpens()
        {
            Session session = new Session("Ihale", 2, TextWriter.Null);
            SingCardControler cards = session.Scene.Get<SingCardControler>();
            int[][] hands = { cards.MainPlayerValueofCards, cards.PlayerAValueofCards, cards.PlayerBValueofCards, cards.PlayerCValueofCards };
            Assert.All(hands, hand => Assert.Equal(hand.OrderBy(v => v), hand));
            int[] all = Hands(cards);
            // Hands and face objects must hold the same multiset of values, so no card is lost or
            // doubled between them.
            Assert.Equal(session.Scene.Faces.Select(f => f.GetComponent<CardsAttributes>().Value).OrderBy(v => v), all.OrderBy(v => v));
            Assert.Equal(52, all.Distinct().Count());
            // Rank 21 counts as 14 so every rank falls in 2 to 14; for example 1121 gives 14 and
            // 1413 gives 13.
            Assert.All(all, v => Assert.InRange(v % 100 == 21 ? 14 : v % 100, 2, 14));

            // The seat holding 1102 opens the bidding: if it is the person, the bid panel waits
            // for a click, otherwise that computer has already bid above 0 during the start.
            int opener = System.Array.FindIndex(hands, hand => hand.Contains(1102));
            IhaleProcess bidding = session.Scene.Get<IhaleProcess>();
            Assert.True(opener == 0 ? session.Scene.Get<ArtirmaBtnAttributes>().PanelLabel.activeSelf : bidding.Ihale[opener] > 0);
        }

        [Fact]
        public void OnlyARaiseIsTakenAndThreePassesMakeTheLastRaiserOwner()
        {
            StringWriter screen = new StringWriter();
            Session session = new Session("Ihale", 1, screen);
            ArtirmaBtnAttributes buttons = session.Scene.Get<ArtirmaBtnAttributes>();
            IhaleProcess bidding = session.Scene.Get<IhaleProcess>();
            OyunTakip game = session.Scene.Get<OyunTakip>();
            // With seed 1 the person opens against a standing 6, so the six button is greyed and
            // seven is the lowest offer.
            Assert.True(buttons.PanelLabel.activeSelf);
            Assert.Equal(6, bidding.BiggestIhale);
            Assert.Equal(Color.gray, buttons.SixBTN.image.color);
            Assert.Equal(Color.white, buttons.SevenBTN.image.color);

            // A bid not above the standing 6 is ignored: the panel stays and the bid is unchanged.
            session.Execute("ArtirmaBtnAttributes.SixSetArtima");
            Assert.True(buttons.PanelLabel.activeSelf);
            Assert.Equal(6, bidding.BiggestIhale);

            // After the person's 7 the computers pass, making the person owner of a 7 and showing
            // the trump choice KozNe1.
            session.Execute("ArtirmaBtnAttributes.SevenSetArtima");
            Assert.Contains("Player_Main_Text: 7", screen.ToString());
            Assert.Equal(7, game.IHALE);
            Assert.Equal(0, game.IhaleOwner);
            Assert.True(game.KozNe1.activeSelf);
        }

        [Fact]
        public void PassTakesThePersonOutAndAComputerWinnerAnnouncesItsTrumps()
        {
            StringWriter screen = new StringWriter();
            Session session = new Session("Ihale", 1, screen);
            IhaleProcess bidding = session.Scene.Get<IhaleProcess>();
            OyunTakip game = session.Scene.Get<OyunTakip>();
            // Passing prints X for the person and closes the panel; the computers finish the
            // bidding among themselves.
            session.Execute("ArtirmaBtnAttributes.PASS");
            Assert.Contains("Player_Main_Text: X", screen.ToString());
            Assert.False(session.Scene.Get<ArtirmaBtnAttributes>().PanelLabel.activeSelf);

            int owner = game.IhaleOwner;
            Assert.NotEqual(0, owner);
            // The owner is the computer with the highest entry in Ihale, and that bid becomes the
            // game's IHALE.
            Assert.Equal(bidding.Ihale.Max(), bidding.Ihale[owner]);
            Assert.Equal(bidding.Ihale.Max(), game.IHALE);
            // Names are indexed by seat, so index 0, the person, has an empty entry.
            Assert.Contains("WinnerKozAnounce_2: " + new[] { "", "ALI", "ARDA", "EFE" }[owner], screen.ToString());
            // KozSave holds a suit index one below the suit digit: every card of that suit is
            // lifted above 2000, and no other card is.
            Assert.All(Hands(session.Scene.Get<SingCardControler>()), v => Assert.Equal(Suit(v) == game.KozSave[owner] + 1, v > 2000));

            // Seed 114: the person passes, ALI bids 5, ARDA 6, EFE passes; the person is not asked again.
            session = new Session("Ihale", 114, TextWriter.Null);
            session.Execute("ArtirmaBtnAttributes.PASS");
            Assert.False(session.Scene.Get<ArtirmaBtnAttributes>().PanelLabel.activeSelf);
            Assert.Equal(2, session.Scene.Get<OyunTakip>().IhaleOwner);
            Assert.Equal(6, session.Scene.Get<OyunTakip>().IHALE);
        }

        [Fact]
        public void IhaleFunctionsTakesOnlyAHigherBidAndItsPassHandsTheTurnOn()
        {
            Session session = new Session("Ihale", 1, TextWriter.Null);
            IhaleFunctions entry = session.Scene.Get<IhaleFunctions>();
            IhaleProcess bidding = session.Scene.Get<IhaleProcess>();
            // 6 is not above the standing 6, so SetVariables changes nothing and the turn stays
            // with seat 0.
            entry.ValueIhale = 6;
            entry.SetVariables(0);
            Assert.Equal(6, bidding.BiggestIhale);
            Assert.Equal(0, bidding.PlayTurn);

            // 8 beats 6: it becomes the biggest bid and the game's IHALE, seat 0 the winner, and
            // the seat keeps its right to bid.
            entry.ValueIhale = 8;
            entry.SetVariables(0);
            Assert.Equal(8, bidding.BiggestIhale);
            Assert.Equal(0, bidding.IhaleWinner);
            Assert.Equal(8, session.Scene.Get<OyunTakip>().IHALE);
            Assert.True(bidding.CanIhale[0]);

            // Seed 29: ARDA bids 8 and EFE passes before the person; ARDA keeps the bid.
            session = new Session("Ihale", 29, TextWriter.Null);
            session.Execute("IhaleFunctions.Pass");
            Assert.Equal(2, session.Scene.Get<OyunTakip>().IhaleOwner);
            Assert.Equal(8, session.Scene.Get<OyunTakip>().IHALE);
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
            int[] hands = Hands(cards);
            // Exactly 13 faces and 13 held cards are lifted, each with suit digit 3, so the mark
            // reaches both faces and hands.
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
            // As owner with clubs chosen, the person leads the first trick (turn 0).
            session.Execute("SingCardControler.SetClub");
            Assert.Equal(0, actions.TurnOfPlayer);

            // Cards are clicked in hand order until the turn moves on, since a refused click
            // leaves the turn at 0.
            int led = Play.FirstTaken(session, session.Scene.Get<SingCardControler>().MainPlayerValueofCards, () => actions.TurnOfPlayer);
            Assert.NotEqual(0, led);
            int[] table = actions.MiddleCardsVALUE.ToArray();
            Assert.Equal(led, table[0]);
            // With a trump on the table, the highest value is the highest trump and marks the
            // winning seat.
            Assert.Contains(table, v => v > 2000);
            // Settle runs the frames after the click, in which the trick is scored; SkorOfTur then
            // holds 1 for the winner only.
            session.Settle();
            int[] won = new int[4];
            won[Array.IndexOf(table, table.Max())] = 1;
            Assert.Equal(won, session.Scene.Get<OyunTakip>().SkorOfTur);
        }

        [Fact]
        public void KozActionMarksASuitOnTheFacesAndBothSuitChoicesShowTogether()
        {
            Session session = new Session("Ihale", 1, TextWriter.Null);
            int[] before = session.Scene.Faces.Select(f => f.GetComponent<CardsAttributes>().Value).ToArray();
            session.Execute("KozAction.SetSpade");
            Assert.Equal("Maca", session.Scene.Get<KozAction>().WhatIsKoz);
            // Only faces 39 to 51 gain 1000, the block FindIndexer gives to suit digit 4.
            Assert.All(Enumerable.Range(0, 52), i => Assert.Equal(before[i] + (i >= 39 ? 1000 : 0), session.Scene.Faces[i].GetComponent<CardsAttributes>().Value));

            BKozButtonsVisibility choices = session.Scene.Get<BKozButtonsVisibility>();
            // Both suit choices show together when IsKozSelected is true and hide together when it
            // is false.
            session.Scene.Get<SingCardControler>().IsKozSelected = true;
            session.Execute("BKozButtonsVisibility.ControlKozButtons");
            Assert.True(choices.KozNe1.activeSelf && choices.KozNe2.activeSelf);
            session.Scene.Get<SingCardControler>().IsKozSelected = false;
            session.Execute("BKozButtonsVisibility.ControlKozButtons");
            Assert.False(choices.KozNe1.activeSelf || choices.KozNe2.activeSelf);
        }

        [Fact]
        public void RefusedClicksShowTheirWarningsAndLeaveTheTurn()
        {
            StringWriter screen = new StringWriter();
            Session session = new Session("Ihale", 1, screen);
            PlayerActions actions = session.Scene.Get<PlayerActions>();
            SingCardControler cards = session.Scene.Get<SingCardControler>();
            // After the pass, 1108 is the first card on the table and the turn is the person's,
            // who holds 1105, 1112 and 2405.
            session.Execute("ArtirmaBtnAttributes.PASS");
            Assert.Equal(0, actions.TurnOfPlayer);
            Assert.Equal(1108, actions.ValueofFirstCard);
            Assert.Contains(1105, cards.MainPlayerValueofCards);
            Assert.Contains(1112, cards.MainPlayerValueofCards);
            Assert.Contains(2405, cards.MainPlayerValueofCards);

            // 1105 follows suit but stays below 1108 while 1112 would beat it; 2405 leaves the
            // suit while it is held. Neither refused click moves the turn or removes a card.
            session.Execute("click 1105");
            Assert.Contains("WarnMessages: YUKSELTME MECBURI", screen.ToString());
            session.Execute("click 2405");
            Assert.Contains("WarnMessages: ILK DUSEN KAGITTAN ATTIN", screen.ToString());
            Assert.Equal(0, actions.TurnOfPlayer);
            Assert.Equal(13, cards.MainPlayerValueofCards.Count(v => v > 0));

            screen = new StringWriter();
            session = new Session("Ihale", 1, screen);
            session.Execute("ArtirmaBtnAttributes.SevenSetArtima");
            session.Execute("SingCardControler.SetClub");
            // Leading the trump 2105 as the game's first card is refused, so ValueofFirstCard
            // stays 0.
            session.Execute("click 2105");
            Assert.Contains("WarnMessages: KOZ DAHA DUSMEDI.", screen.ToString());
            Assert.Equal(0, session.Scene.Get<PlayerActions>().TurnOfPlayer);
            Assert.Equal(0, session.Scene.Get<PlayerActions>().ValueofFirstCard);
        }

        [Fact]
        public void HandEndShowsTheTableDevamDealsAgainAndNewGameStartsOver()
        {
            Session session = new Session("Ihale", 1, TextWriter.Null);
            OyunTakip game = session.Scene.Get<OyunTakip>();
            ScoreTable table = session.Scene.Get<ScoreTable>();
            SingCardControler cards = session.Scene.Get<SingCardControler>();
            PlayerActions actions = session.Scene.Get<PlayerActions>();
            session.Execute("ArtirmaBtnAttributes.SevenSetArtima");
            session.Execute("SingCardControler.SetClub");
            // Plays tricks through the person's clicks, settling after each, until the score table
            // opens.
            Play.Hand(session, cards.MainPlayerValueofCards, () => actions.TurnOfPlayer, () => table.ScoreTablePanel.activeSelf);

            Assert.True(table.ScoreTablePanel.activeSelf);
            Assert.True(table.DevamButton.activeSelf);
            // With the default 5 hands, 4 remain after the first.
            Assert.Equal("4", table.KalanElSayi.text);
            // Owner seat 0 with a 7 either takes at least 7 or loses exactly 7; each other seat
            // scores its tricks or, with none, -7, as AraToplama shows.
            Assert.True(game.SkorOfGame[0] >= 7 || game.SkorOfGame[0] == -7);
            Assert.All(game.SkorOfGame.Skip(1), n => Assert.True(n > 0 || n == -7));
            Assert.Equal(game.SkorOfGame.Select(n => n.ToString()), new[] { table.TotalMainPlayerEl, table.TotalPlayer_A_Score, table.TotalPlayer_B_Score, table.TotalPlayer_C_Score }.Select(t => t.text));

            // Closing the table deals the next hand at once, so the person again holds 13 cards.
            session.Execute("ScoreTable.PassiveScoreTable");
            Assert.False(table.ScoreTablePanel.activeSelf);
            Assert.Equal(13, cards.MainPlayerValueofCards.Count(v => v > 0));

            // NewGame clears every score and the hand count; ReturnAnaMenu then loads the menu
            // scene.
            session.Execute("ScoreTable.NewGame");
            Assert.All(game.SkorOfGame, n => Assert.Equal(0, n));
            Assert.Equal(0, game.NumberOfTur);
            session.Execute("ScoreTable.ReturnAnaMenu");
            Assert.Equal("Ayarlar", session.Scene.Name);
        }

        [Fact]
        public void AraToplamaScoresTheOwnerAndTheOthers()
        {
            Session session = new Session("Ihale", 1, TextWriter.Null);
            OyunTakip game = session.Scene.Get<OyunTakip>();
            // Seat 2 owns a 7 and takes exactly 7, gaining 7; seat 0 took nothing and loses 7;
            // seats 1 and 3 gain their tricks, so {0,4,7,2} becomes {-7,4,7,2}.
            game.IhaleOwner = 2;
            game.IHALENO = 7;
            new[] { 0, 4, 7, 2 }.CopyTo(game.SkorOfTur, 0);
            game.AraToplama();
            Assert.Equal(new[] { -7, 4, 7, 2 }, game.SkorOfGame);

            // Scores add to the totals: seat 2 takes only 6 of its 7 and loses 7 (7 - 7 = 0), seat
            // 3 took none (2 - 7 = -5), and seats 0 and 1 add 3 and 4.
            game.IhaleOwner = 2;
            new[] { 3, 4, 6, 0 }.CopyTo(game.SkorOfTur, 0);
            game.AraToplama();
            Assert.Equal(new[] { -4, 8, 0, -5 }, game.SkorOfGame);
            // The label shows -7, the person's result from the first call, not the 3 of the
            // second.
            Assert.Equal("-7", session.Scene.Get<ScoreTable>().SonElScoreTable_Main_B.text);
        }
    }
}
