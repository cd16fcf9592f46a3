/*
 * Chooses and plays cards for the computer seats and checks the main player's hand. PlayComputer
 * dispatches on PA.TurnOfPlayer: seats 1 to 3 run SetSameCards with their own hand arrays and
 * scratch arrays held in PlayerActions, and seat 0 runs StartCechingForPlayer1. A card's suit is
 * its value divided by 100, and values above 2000 form a separate group. A seat plays a card of
 * the led suit if it has one, else one above 2000, else its lowest-ranked card.
 * MoveNextTurnControl then calls PA.WhoseTurn, so the next seat's turn runs inside the same call
 * chain.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
public class PlayersAttributes : MonoBehaviour
{
    public PlayerActions PA;
    public SingCardControler SCC;
    public AIPlayers AIP;
    public Transform EndPositionA;
    public Transform EndPositionB;
    public Transform EndPositionC;
    /// <summary>
    /// CounterSameCards and CounterTypeArray are shared by every helper below, so the helpers only
    /// work in the order SetSameCards calls them; BiggestCardInGame is raised by PickBiggerCard
    /// each time a seat beats it.
    /// </summary>
    public int CounterSameCards,CounterKozCards, CounterTypeArray,MiddleCardCounter,time,cardtype,WhichPlayerIAm,BiggestCardInGame;
    public AudioSource audio;
    public bool ZeroAffect,HaveKoz, HaveSameCard, MainPlayerHaveKoz,MainPlayerHaveSameCard,MainHaveBiggerCard,A_HaveBiggerCard,B_HaveBiggerCard,C_HaveBiggerCard;
    // Use this for initialization
    void Start()
    {
        CounterTypeArray = 0;
        CounterSameCards = 0;
        ZeroAffect = false;
        HaveKoz = false;
        HaveSameCard = false;
        MainPlayerHaveKoz = false;
        MainPlayerHaveSameCard = false;
        MainHaveBiggerCard = false;
}

    // Update is called once per frame
    void Update()
    {

    }
    public void PlayComputer()
    {
        if (PA.TurnOfPlayer == 1)
        {
             SetSameCards(SCC.PlayerAValueofCards, SCC.PlayerAIndexCards,EndPositionA, PA.A_ValuOfMiddleCards,PA.A_INDEX_ValuOfMiddleCards,PA.A_KOZValuOfMiddleCards, PA.A_KOZINDEX_ValuOfMiddleCards,1, A_HaveBiggerCard);
        }
        else if (PA.TurnOfPlayer == 2)
        {
            SetSameCards(SCC.PlayerBValueofCards, SCC.PlayerBIndexCards, EndPositionB,PA.B_ValuOfMiddleCards, PA.B_INDEX_ValuOfMiddleCards, PA.B_KOZValuOfMiddleCards, PA.B_KOZINDEX_ValuOfMiddleCards, 2, B_HaveBiggerCard);
        }
        else if (PA.TurnOfPlayer == 3)
        {
            SetSameCards(SCC.PlayerCValueofCards, SCC.PlayerCIndexCards, EndPositionC, PA.C_ValuOfMiddleCards, PA.C_INDEX_ValuOfMiddleCards, PA.C_KOZValuOfMiddleCards, PA.C_KOZINDEX_ValuOfMiddleCards, 3, C_HaveBiggerCard);
        }
        else if (PA.TurnOfPlayer == 0)
        {
            StartCechingForPlayer1();
        }
    }
    public void StartCechingForPlayer1()
    {
        // SetSameTypeOfCardsMainPlayer starts its scan at the current CounterSameCards, so both
        // counters must be zeroed first.
        CounterSameCards = 0;
        CounterTypeArray = 0;
        SetSameTypeOfCardsMainPlayer(SCC.MainPlayerValueofCards, SCC.MainPlayerIndexCards, PA.MP_ValuOfMiddleCards, PA.MP_INDEX_ValuOfMiddleCards);
        CheckConditionsForMainPlayer();

    }
    public void SetSameTypeOfCardsMainPlayer(int[] MainPlayerValue, int[] MainPlayerIndex, int[] TempSameCardsValue, int[] TempaSameCardsIndex)
    {
        CounterTypeArray = 0;
        // Suit is the hundreds part: a first card of 412 gives 4, so 405 and 499 match but 2412
        // (suit 24) does not.
        cardtype = PA.ValueofFirstCard / 100;
        while (CounterSameCards < 13)
        {
            int TypeOfThisCard = MainPlayerValue[CounterSameCards] / 100;
            if (TypeOfThisCard == cardtype)
            {

                TempSameCardsValue[CounterTypeArray] = MainPlayerValue[CounterSameCards];
                TempaSameCardsIndex[CounterTypeArray] = MainPlayerIndex[CounterSameCards];
                CounterTypeArray++;
                MainPlayerHaveSameCard = true;
            }

            CounterSameCards++;
        }
        CounterTypeArray = 0;
    }
    public void CheckConditionsForMainPlayer()
    {
        DoesMainPLayerHaveKoz(SCC.MainPlayerValueofCards);
        DoesMainPlayerHaveBiggerCard(PA.MP_ValuOfMiddleCards);

    }

    public void DoesMainPLayerHaveKoz(int[] KSetPlayerXValueofCards)
    {
        CounterKozCards = 0;
        while (CounterKozCards < 13)
        {
            if (KSetPlayerXValueofCards[CounterKozCards] > 2000)
            {
                MainPlayerHaveKoz = true;
                // Setting the counter to 14 stops at the first value above 2000; this method never
                // sets the flag back to false.
                CounterKozCards = 14;
            }

            CounterKozCards++;
        }
        CounterKozCards = 0;
    }

    public void DoesMainPlayerHaveBiggerCard(int[] TypeOfCards)
    {
        int counter = 0;
        // Runs only when the main player holds the led suit, comparing each packed value with the
        // highest card PickBiggerCard has placed so far.
        if (MainPlayerHaveSameCard)
        {
            for (counter = 0; counter < 13; counter++)
            {
                if (TypeOfCards[counter] > BiggestCardInGame)
                {
                    MainHaveBiggerCard = true;
                    counter = 14;
                }
            }
        }
    }
    public void SetSameCards(int[] PlayerXValueofCards, int[] PlayerXIndexCards,Transform EndPosition, int[] TypeOfCards, int[] TypeOfIndex,int[] KOZTypeOfKOZCards,int[] KOZTypeOfIndex,int WHOAMI,bool HaveBiggerCard)
    {
        // The order matters: collect candidates, zero the tail, play a card, clear both scratch
        // pairs (which also zeroes the shared counters), then pass the turn.
        cardtype = PA.ValueofFirstCard / 100;
        SetSameTypeOfCards(PlayerXValueofCards, PlayerXIndexCards,TypeOfCards,TypeOfIndex, KOZTypeOfKOZCards, KOZTypeOfIndex);
        SetZeroToARRAY(TypeOfCards, TypeOfIndex);
        PickBiggerCard(WHOAMI, TypeOfIndex, EndPosition, TypeOfCards,HaveBiggerCard,KOZTypeOfKOZCards,KOZTypeOfIndex);
        ResetOurArray(TypeOfCards,TypeOfIndex);
        ResetOurArray(KOZTypeOfKOZCards, KOZTypeOfIndex);
        MoveNextTurnControl();
    }
    public void SetSameTypeOfCards(int[] SetPlayerXValueofCards, int[] SetPlayerXIndexCards, int[] SetTypeOfCards, int[] SetTypeOfIndex,int[] KOZSetTypeOfCards, int[] KOZSetTypeOfIndex)

    {
        // CounterSameCards restarts for the scan, but CounterTypeArray is not reset here, so it
        // relies on the previous ResetOurArray having left it at 0.
        CounterSameCards = 0;
        FindSameTypeCards(SetPlayerXIndexCards,SetPlayerXValueofCards, SetTypeOfCards, SetTypeOfIndex);
        FindKozInTheArray(SetPlayerXIndexCards, SetPlayerXValueofCards, KOZSetTypeOfIndex, KOZSetTypeOfCards);
        FindRestOfArray(SetPlayerXIndexCards, SetPlayerXValueofCards, SetTypeOfIndex,SetTypeOfCards);

    }
    public void FindSameTypeCards(int[] FSetPlayerXIndexCards,int[] FSetPlayerXValueofCards, int[] FSetTypeOfCards, int[] FSetTypeOfIndex)
    {
        while (CounterSameCards < 13)
        {
            int TypeOfThisCard = FSetPlayerXValueofCards[CounterSameCards] / 100;
            if (TypeOfThisCard == cardtype)
            {
                FSetTypeOfCards[CounterTypeArray] = FSetPlayerXValueofCards[CounterSameCards];
                FSetTypeOfIndex[CounterTypeArray] = FSetPlayerXIndexCards[CounterSameCards];
                CounterTypeArray++;
                HaveSameCard = true;
            }

            CounterSameCards++;
        }
    }
    public void FindKozInTheArray(int[] KSetPlayerXIndexCards, int[] KSetPlayerXValueofCards, int[] KSetTypeOfIndex, int[] KSetTypeOfCards)
    {
        // Searched only when no led-suit card was found; matches are packed into the KOZ scratch
        // arrays from CounterTypeArray on.
        if (!HaveSameCard)
        {
            CounterSameCards = 0;
            while (CounterSameCards < 13)
            {
                if (KSetPlayerXValueofCards[CounterSameCards] > 2000)
                {
                    KSetTypeOfCards[CounterTypeArray] = KSetPlayerXValueofCards[CounterSameCards];
                    KSetTypeOfIndex[CounterTypeArray] = KSetPlayerXIndexCards[CounterSameCards];
                    CounterTypeArray++;
                    HaveKoz = true;
                }

                CounterSameCards++;
            }
        }
    }
    public void FindRestOfArray(int[] RSetPlayerXIndexCards, int[] RSetPlayerXValueofCards, int[] RSetTypeOfIndex,int[] RSetTypeOfCards)
    {
        // This fallback runs only when the seat has neither a led-suit card nor one above 2000.
        // Every unplayed card is collected into the led-suit scratch arrays, which PickBiggerCard
        // reads in this case.
        if (!HaveKoz)
        {
            if (!HaveSameCard)
            {
                CounterSameCards = 0;
                while (CounterSameCards < 13)
                {
                int Rest = RSetPlayerXValueofCards[CounterSameCards];
                int RestIndex = RSetPlayerXIndexCards[CounterSameCards];
                // Slots already played have value 0 and index 200, so the value test skips them;
                // index 0 is a real face.
                if (Rest > 0 && RestIndex >= 0)
                {
                    RSetTypeOfCards[CounterTypeArray] = RSetPlayerXValueofCards[CounterSameCards];
                    RSetTypeOfIndex[CounterTypeArray] = RSetPlayerXIndexCards[CounterSameCards];
                    CounterTypeArray++;

                }

                CounterSameCards++;
                }
                FIndSmallest(RSetTypeOfCards,RSetTypeOfIndex);
            }
        }
    }
    public void FIndSmallest(int[] SetTypeOfCards,int[] SetTypeOfIndex)
    {
        // Rank comes from the face index, not the value: (index + 1) % 13, so index 11 gives 12,
        // index 12 gives 0 and index 0 gives 1.
        int counter = 1;
        int min = (SetTypeOfIndex[0] + 1) % 13;
        // CounterSameCards is 13 after FindRestOfArray's scan, so every slot is checked, and slots
        // with index 0, such as the zeroed tail, give rank 1 and fail the rank > 1 test. For
        // indices 5, 2, 9 the ranks are 6, 3, 10, so slot 1 is swapped to the front and min
        // becomes 3.
        for(counter =1;counter<CounterSameCards;counter++)
        {
            int rank = (SetTypeOfIndex[counter] + 1) % 13;
            if (rank < min && rank > 1 )
            {
                int tempB = SetTypeOfCards[counter];
                SetTypeOfCards[counter] = SetTypeOfCards[0];
                SetTypeOfCards[0] = tempB;

                int tempC = SetTypeOfIndex[counter];
                SetTypeOfIndex[counter] = SetTypeOfIndex[0];
                SetTypeOfIndex[0] = tempC;
                min = rank;
            }
        }
    }
    public void SetZeroToARRAY(int[] RestTypeOfCards, int[] RestTypeOfIndex)
    {
        // Clears the scratch pair from the first unused slot up to slot 11, advancing
        // CounterSameCards together with CounterTypeArray.
        while (CounterTypeArray < 12)
        {
            RestTypeOfCards[CounterTypeArray] = 0;
            RestTypeOfIndex[CounterTypeArray] = 0;
            CounterTypeArray++;
            CounterSameCards++;
        }
    }
    public void PickBiggerCard(int PICKWHOAMI, int[] TypeOfIndex, Transform EndPosition, int[] TypeOfCards,bool HaveBigCard,int[] KOZValueCards, int[] KOZIndexCards)
    {
        int counter = 0;
        // HaveBigCard is a by-value copy, so setting it only steers the fallback below. The first
        // candidate in scratch order above BiggestCardInGame is played and becomes the new
        // highest; otherwise slot 0 is played. E.g. with BiggestCardInGame 305 and candidates 302,
        // 310, 312, the seat plays 310.
        if (HaveSameCard)
        {
            for (counter = 0; counter < 13; counter++)
            {
                if (TypeOfCards[counter] > BiggestCardInGame)
                {
                    BiggestCardInGame = TypeOfCards[counter];
                PA.MiddleCardsVALUE[PICKWHOAMI] = TypeOfCards[counter];
                PA.MiddleCardsINDEX[PICKWHOAMI] = TypeOfIndex[counter];
                HaveBigCard = true;
                MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);
                PA.ArrayZeroAffect[PICKWHOAMI] = 1;
                
                    counter = 13;
                }
            }
            if(!HaveBigCard)
            {
              PA.MiddleCardsVALUE[PICKWHOAMI] = TypeOfCards[0];
              PA.MiddleCardsINDEX[PICKWHOAMI] = TypeOfIndex[0];
              PA.ArrayZeroAffect[PICKWHOAMI] = 1;
              MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);

            }

        }
        else if(HaveKoz)
        {
            for (counter = 0; counter < 13; counter++)
            {
                if (KOZValueCards[counter] > BiggestCardInGame)
                {
                    BiggestCardInGame = KOZValueCards[counter];
                    PA.MiddleCardsVALUE[PICKWHOAMI] = KOZValueCards[counter];
                    PA.MiddleCardsINDEX[PICKWHOAMI] = KOZIndexCards[counter];
                    HaveBigCard = true;
                    MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);
                    PA.ArrayZeroAffect[PICKWHOAMI] = 1;
                    counter = 13;
                }
            }
            if (!HaveBigCard)
            {
                PA.MiddleCardsVALUE[PICKWHOAMI] = KOZValueCards[0];
                PA.MiddleCardsINDEX[PICKWHOAMI] = KOZIndexCards[0];
                MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);
                PA.ArrayZeroAffect[PICKWHOAMI] = 1;
            }

        }
        else if (!HaveSameCard && !HaveKoz)
        {

            // Slot 0 here holds the card FIndSmallest chose. Its value is replaced by 1, so it
            // enters the middle and EnteredCards as 1 and loses to any flagged higher value in
            // FindWinner.
            TypeOfCards[0] = 1;
            PA.MiddleCardsVALUE[PICKWHOAMI] = TypeOfCards[0];
            PA.MiddleCardsINDEX[PICKWHOAMI] = TypeOfIndex[0];
            MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);
            PA.ArrayZeroAffect[PICKWHOAMI] = 1;
        }
        AIP.EnteredCards[PA.MiddleCardsINDEX[PICKWHOAMI]] = PA.MiddleCardsVALUE[PICKWHOAMI];


    }
    public void MoveTheCardMiddle(int[] MoveTypeOfIndex, Transform MoveEndPosition, int[] MoveValueOfCards, int INDEX, bool IsfirstCard)
    {
        // Unity runs a coroutine up to its first yield inside StartCoroutine, so the tween start,
        // the ValuOfMiddleCards entry and the sound all happen before this returns and before the
        // turn moves on.
        StartCoroutine(WaitForWhile(MoveTypeOfIndex, MoveEndPosition, MoveValueOfCards, INDEX,IsfirstCard));
    }
    IEnumerator WaitForWhile(int[] MoveTypeOfIndex, Transform MoveEndPosition, int[] MoveValueOfCards, int INDEX,bool IsfirstCard)
    {
        // WaitForWhile2 runs as its own coroutine and is not awaited, so its 1.5 s wait delays
        // nothing here, and the 0.5 s wait below comes after all the work.
        StartCoroutine(WaitForWhile2());
        MiddleCardCounter = INDEX;
        SCC.Faces[MoveTypeOfIndex[MiddleCardCounter]].transform.DOMove(MoveEndPosition.transform.position, 0.8f);
        PA.ValuOfMiddleCards[MiddleCardCounter] = MoveValueOfCards[INDEX];
        audio.Play();
        if(IsfirstCard)
        {

            // The face's child renderers are greyed only when IsfirstCard is true, and every call
            // in this class passes false.
            Renderer[] objects = SCC.Faces[MoveTypeOfIndex[MiddleCardCounter]].transform.GetComponentsInChildren<Renderer>();
            foreach (Renderer R in objects)
            {
                R.material.color = Color.grey;
            }
        }
        yield return new WaitForSeconds(0.5f);
       
    }
    IEnumerator WaitForWhile2()
    {
        yield return new WaitForSeconds(1.5f);
    }
    public void MoveNextTurnControl()
    {
        ZeroAffect = false;
        HaveKoz = false;
        HaveSameCard = false;
        // TurnOfPlayer is incremented, but WhoseTurn recomputes it from CountsPlayersTurn and
        // StartOfPlayer; once CountsPlayersTurn reaches 4, WhoseTurn ends the trick with
        // FindWinner instead.
        PA.TurnOfPlayer++;
        PA.CountsPlayersTurn++;
        PA.WhoseTurn();
    }
    public void ResetOurArray(int[] XTypeOfCards,int[] XTypeOfIndex)
    {
        int counter=0;
        for ( counter = 0; counter < 13; counter++)
        {

            XTypeOfCards[counter] = 0;
            XTypeOfIndex[counter] = 0;
        }
        CounterSameCards = 0;
        CounterTypeArray = 0;
    }
    public void ResetAllVariables()
    {
        cardtype = 0;
        CounterTypeArray = 0;
        CounterSameCards = 0;
        // Called by PlayerActions after the trick's cards move to the winner; WaitForWhile
        // overwrites MiddleCardCounter with the seat on each move.
        MiddleCardCounter = 1;
        ZeroAffect = false;
        HaveKoz = false;
        HaveSameCard = false;
    }

}
