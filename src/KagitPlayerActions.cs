/*
 * Runs each trick once cards are on the table: it picks the next seat to play, finds the winning
 * card, moves the four cards to the winner, removes them from the hands and starts the next trick.
 * Seat 0 is the main player, and seats 1 to 3 match players A, B and C. MiddleCardsVALUE and
 * MiddleCardsINDEX hold one card for each seat. WhoseTurn repeats until four cards are down, then
 * FindWinner and the MoveCardstoWinner coroutine run. That coroutine calls ResetEverything, which
 * credits the winner in OT.SkorOfTur and then calls either StartFirstCard or, after the thirteenth
 * trick, OT.AraToplama.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class KagitPlayerActions : MonoBehaviour
{

    public KagitSingCardControler SCC;
    public KagitPlayersAttributes PAT;
    public KagitAIPlayers AIP;
    public KagitOyunTakip OT;

    public AudioSource audio;


    /// <summary>
    /// A value of 0 is the main player's turn, and KagitCardsAttributes accepts a click only while
    /// it is 0.
    /// </summary>
    public int TurnOfPlayer;
    public int TypeofCardinGame;
    public int NumberCards;
    public int winner;
    /// <summary>
    /// A value of 0 means no card has been led in the current trick.
    /// </summary>
    public int ValueofFirstCard;
    /// <summary>
    /// Counts the cards played in the current trick; WhoseTurn closes the trick when this reaches
    /// 4.
    /// </summary>
    public int CountsPlayersTurn;
    public int NumberOfTur;
    public int StartOfPlayer;

    public bool MainPlayerCanAffect; // KAGIT DUSURENE KADAR TURN SONLARYINDA FALSE OLMALI
    public bool KozCan;

    public bool ExceptionFor0;
    public int ExceptionPlaceFor0;
    public int ExceptionPlayerFor0;

    public int reset;
    public int resetA, resetB, resetC;

    // Her ortaya gelen kartin valueOF degeri bu arrayin icine yankatiliyor
    public int[] ValuOfMiddleCards = new int[4];
    public int[] A_ValuOfMiddleCards = new int[13];
    public int[] B_ValuOfMiddleCards = new int[13];
    public int[] C_ValuOfMiddleCards = new int[13];
    public int[] MP_ValuOfMiddleCards = new int[13];
    public int[] A_INDEX_ValuOfMiddleCards = new int[13];
    public int[] B_INDEX_ValuOfMiddleCards = new int[13];
    public int[] C_INDEX_ValuOfMiddleCards = new int[13];
    public int[] MP_INDEX_ValuOfMiddleCards = new int[13];
    public int[] A_KOZValuOfMiddleCards = new int[13];
    public int[] B_KOZValuOfMiddleCards = new int[13];
    public int[] C_KOZValuOfMiddleCards = new int[13];
    public int[] MP_KOZValuOfMiddleCards = new int[13];
    public int[] A_KOZINDEX_ValuOfMiddleCards = new int[13];
    public int[] B_KOZINDEX_ValuOfMiddleCards = new int[13];
    public int[] C_KOZINDEX_ValuOfMiddleCards = new int[13];
    public int[] MP_KOZINDEX_ValuOfMiddleCards = new int[13];
    /// <summary>
    /// Holds, for each seat, the value and the Faces index of the card it put in the middle.
    /// ResetEverything sets them to 0 and 200 once the card leaves the hand.
    /// </summary>
    public int[] MiddleCardsVALUE = new int[4];
    public int[] MiddleCardsINDEX = new int[4];

    // Zero Affect a dusen playerin bilgisi
    public int[] ArrayZeroAffect = new int[4];

    public Transform[] WinnerPlaces = new Transform[4];

    // Use this for initialization
    void Start()
    {
        TurnOfPlayer = 1;
        StartOfPlayer = 0;
        CountsPlayersTurn = 0;
        ValueofFirstCard = 0;
        NumberOfTur = 0;
        MainPlayerCanAffect = true;
        KozCan = false;
        ExceptionFor0 = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void WhoseTurn()
    {
        // SIRA HANGI OYUNCUDA ONU YONETIYOR
        Debug.Log(" BatakPlayerActions - WhoseTurn calisiyor");

        if (CountsPlayersTurn < 4)
        {
            // The seat is the play count offset by the starter and wrapped to 0–3. For example,
            // StartOfPlayer 0 with CountsPlayersTurn 2 gives seat 2.
            TurnOfPlayer = ((CountsPlayersTurn + StartOfPlayer)+4)%4;

            PAT.PlayComputer();
        }
        else if (CountsPlayersTurn >= 4)
        {
            // The winner must be fixed before the coroutine starts, because MoveCardstoWinner
            // reads winner to choose where the cards go.
            FindWinner();
            StartCoroutine("MoveCardstoWinner");
            TurnOfPlayer = 0;
        }
    }

    /// <summary>
    /// The highest card that counts (ArrayZeroAffect) takes the trick, seat 0 being the first
    /// candidate; the trick is counted for the round.
    /// </summary>
    public void FindWinner()
    {
        int winnervalue = MiddleCardsVALUE[0];
        winner = 0;
        for (int i = 0; i < 4; i++)
        {
            // Strict greater-than keeps the earlier seat on a tie, and a seat whose
            // ArrayZeroAffect entry is 0 or below is skipped. For example, with values 0, 305,
            // 2102 and 310 and every seat counted, seat 2 wins.
            if (MiddleCardsVALUE[i] > winnervalue && ArrayZeroAffect[i] > 0)
            {
                winnervalue = MiddleCardsVALUE[i];
                winner = i;
            }
        }
        // NumberOfTur counts tricks, and ResetEverything compares it with 13.
        NumberOfTur += 1;
    }

    /// <summary>
    /// The index must be looked up before the value is zeroed, because SCC.FindIndexer works from
    /// MiddleCardsVALUE[0]. After this, seat 0's card counts as 0 in FindWinner.
    /// </summary>
    public void SetZeroAffectMainPlayer ()
    {
        Debug.Log(" BatakPlayerActions - SetZeroAffectMainPlayer calisiyor");
        MiddleCardsINDEX[0] = SCC.FindIndexer(MiddleCardsVALUE[0]);
        MiddleCardsVALUE[0] = 0;
        MainPlayerCanAffect = false;
    }

    public void SetIndexDorMainPlayer ()
    {
        Debug.Log(" BatakPlayerActions - SetIndexDorMainPlayer calisiyor");
        // MiddleCardsVALUE[0] must already hold the played card's value when this runs.
        MiddleCardsINDEX[0] = SCC.FindIndexer(MiddleCardsVALUE[0]);
    }

    IEnumerator MoveCardstoWinner()
    {
        Debug.Log(" BatakPlayerActions - IEnumerator MoveCardstoWinner calisiyor");

        yield return new WaitForSeconds(1.3f);
        audio.Play();
        int counterx = 0;
        while(counterx < 4)
        {
            Debug.Log("counterx:" + counterx);
            Debug.Log("Su anda MiddleCards INDEX [" + counterx + "]->" + MiddleCardsINDEX[counterx]);
            Debug.Log("Su anda MiddleCards VALUE [" + counterx + "]->" + MiddleCardsVALUE[counterx]);
            // Every card moves to the place of the trick's winner.
            SCC.Faces[MiddleCardsINDEX[counterx]].transform.DOMove(WinnerPlaces[winner].position, 3.1f, false);
            counterx += 1;
       }
        
        // This 1.5 s wait is shorter than the 3.1 s tween, so the hands are cleared while the
        // cards are still moving. The loop above must read MiddleCardsINDEX before ResetEverything
        // overwrites those entries with 200.
        yield return new WaitForSeconds(1.5f);
        ResetEverything();
        PAT.ResetAllVariables();
    }

    public void PrintAllArray4TestPurpose ()
    {
        Debug.Log(" BatakPlayerActions - PrintAllArray4TestPurpose calisiyor");
    }
    

    public void ResetEverything ()
    {
        Debug.Log(" BatakPlayerActions - ResetEverything calisiyor");

        CountsPlayersTurn = 0;
        ValueofFirstCard = 0;
        reset = 0;
        resetA = 0;
        resetB = 0;
        resetC = 0;

        // Finds the slot in the main hand that holds seat 0's played card, clears it to value 0
        // and index 200, and empties middle slot 0. Setting reset to 13 lets the following += 1
        // end the loop after the first match. If no slot matches, the middle slot is left as it
        // is.
        while (reset < 13)
        {
            if (SCC.MainPlayerIndexCards[reset] == MiddleCardsINDEX[0])
            {
                SCC.MainPlayerValueofCards[reset] = 0;
                SCC.MainPlayerIndexCards[reset] = 200 ;
                MiddleCardsVALUE[0] = 0;
                MiddleCardsINDEX[0] = 200;
                reset = 13;

            }
            reset += 1;
        }

        // Players A, B and C get the same removal, against middle slots 1, 2 and 3.
        while (resetA < 13)
        {
            if (SCC.PlayerAIndexCards[resetA] == MiddleCardsINDEX[1])
            {
                SCC.PlayerAValueofCards[resetA] = 0;
                SCC.PlayerAIndexCards[resetA] = 200;
                MiddleCardsVALUE[1] = 0;
                MiddleCardsINDEX[1] = 200;
                resetA = 13;
            }
            resetA += 1;
        }

        while (resetB < 13)
        {
            if (SCC.PlayerBIndexCards[resetB] == MiddleCardsINDEX[2])
            {
                SCC.PlayerBValueofCards[resetB] = 0;
                SCC.PlayerBIndexCards[resetB] = 200;
                MiddleCardsVALUE[2] = 0;
                MiddleCardsINDEX[2] = 200;
                resetB = 13;
            }
            resetB += 1;
        }

        while (resetC < 13)
        {
            if (SCC.PlayerCIndexCards[resetC] == MiddleCardsINDEX[3])
            {
                SCC.PlayerCValueofCards[resetC] = 0;
                SCC.PlayerCIndexCards[resetC] = 200;
                MiddleCardsVALUE[3] = 0;
                MiddleCardsINDEX[3] = 200;
                resetC = 13;
            }
            resetC += 1;
        }

        AIP.ResetAllVakues();

        // son tur disindakilerin kazanan kisisine artiyor
        if (NumberOfTur < 13)
        {
            // Tricks 1 to 12 credit the winner and start the next trick. The thirteenth credits
            // the winner and ends the round through OT.AraToplama without starting another trick.
            OT.SkorOfTur[winner] += 1;
            StartFirstCard(winner);
        }
        else if (NumberOfTur == 13)
        {
            OT.SkorOfTur[winner] += 1;
            OT.AraToplama();
            ExceptionFor0 = false;
        }
    }

    /// <summary>
    /// Begins a trick with seat 0 as starter and clears the trick counters, then hands the first
    /// card to AIP.PickFirstCard.
    /// </summary>
    public void StartFirstCard (int Awinner)
    {
        Debug.Log(" BatakPlayerActions - StartFirstCard calisiyor");

        StartOfPlayer = 0;
        MainPlayerCanAffect = true;
        CountsPlayersTurn = 0;
        TurnOfPlayer = StartOfPlayer;
        winner = 0;
        AIP.PickFirstCard(StartOfPlayer);

    }

}
