/*
 * Runs the trick cycle of a four-seat card game, with seat 0 as the main player and seats 1 to 3
 * as the computer players A, B and C. WhoseTurn works out the next seat from the play count and
 * the leading seat, then hands control to PlayersAttributes.PlayComputer. Once four cards are in
 * the middle, FindWinner picks the winning seat and a coroutine tweens the cards to it.
 * ResetEverything then marks the played cards in the SingCardControler hands and credits the trick
 * in OyunTakip. After that, the winner leads the next trick, or after the thirteenth trick
 * OT.AraToplama is called.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class PlayerActions : MonoBehaviour {

    public SingCardControler SCC;
    public PlayersAttributes PAT;
    public AIPlayers AIP;
    public OyunTakip OT;
    public ScoreTable ST;
    public AudioSource audio;

    public int TurnOfPlayer, TypeofCardinGame,NumberCards,winner, ValueofFirstCard, CountsPlayersTurn;
    public int NumberOfTur,StartOfPlayer;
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

    public int[] MiddleCardsVALUE = new int[4];
    public int[] MiddleCardsINDEX = new int[4];
    /// <summary>
    /// Per-seat flag: a seat other than 0 can take the lead in FindWinner only when its entry is
    /// positive, while seat 0 is the default winner whatever its flag holds.
    /// </summary>
    public int[] ArrayZeroAffect = new int[4];

    public Transform[] WinnerPlaces = new Transform[4];
    public bool MainPlayerCanAffect, KozCan, ExceptionFor0;
    public int ExceptionPlaceFor0, ExceptionPlayerFor0;
    public int reset, resetA, resetB, resetC;
	// Use this for initialization
	void Start () {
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
	void Update () {
	
	}
    public void WhoseTurn()
    {
        if(CountsPlayersTurn<4)
        {
            // For example, StartOfPlayer 2 and CountsPlayersTurn 3 give (3 + 2 + 4) % 4 = 1, so
            // seat A plays; the added 4 does not change the result for non-negative counts.
            TurnOfPlayer = CountsPlayersTurn + StartOfPlayer + 4;
            TurnOfPlayer = TurnOfPlayer % 4;
            PAT.PlayComputer();
        }
        else if(CountsPlayersTurn==4)
        {
            FindWinner();
        }
    }
    public void SetZeroAffectMainPlayer()
    {
        // FindIndexer is given the main player's card value, so it must run before that value is
        // cleared to 0; a zero value then lets any flagged positive card of another seat beat seat
        // 0 in FindWinner.
        MiddleCardsINDEX[0] = SCC.FindIndexer(MiddleCardsVALUE[0]);
        MiddleCardsVALUE[0] = 0;
        MainPlayerCanAffect = false;
    }

    public void SetIndexDorMainPlayer()
    {
        MiddleCardsINDEX[0] = SCC.FindIndexer(MiddleCardsVALUE[0]);
    }
    public void FindWinner()
    {
        // The search starts with seat 0 as winner, and the strict > keeps the earlier seat on a
        // tie; e.g. values 305, 312, 2104, 310 with all flags set give winner 2 and max 2104,
        // which also sets the over-2000 flag below.
        int counter = 0, max = MiddleCardsVALUE[0];
        winner = 0;
        for (counter = 0; counter < 4; counter++)
        {

            if (MiddleCardsVALUE[counter] > max)
            {
                if(ArrayZeroAffect[counter]>0)
                {
                    max = MiddleCardsVALUE[counter];
                    winner = counter;
                }
            }
        }
        if (max > 2000)
        {
            OT.CanKoz = true;
            KozCan = OT.CanKoz;
        }
        NumberOfTur++;
        StartCoroutine("MoveCardstoWinner");
    }

    IEnumerator MoveCardstoWinner()
    {
        yield return new WaitForSeconds(1.3f);
        audio.Play();
        int counterx = 0;
            while (counterx < 4)
            {
                SCC.Faces[MiddleCardsINDEX[counterx]].transform.DOMove(WinnerPlaces[winner].position, 3.1f);
                counterx++;
            }
        // The tweens take 3.1 s but only 1.5 s is awaited, so the reset runs while the cards are
        // still moving.
        yield return new WaitForSeconds(1.5f);
        ResetEverything();
        PAT.ResetAllVariables();
    }
    public void PrintAllArray4TestPurpose()
    {
    }
    public void ResetEverything()
    {
        CountsPlayersTurn = 0;
        ValueofFirstCard = 0;
        reset = 0 ;
        resetA = 0 ;
        resetB = 0 ;
        resetC = 0 ;

        // Each loop finds the hand slot holding the face index this seat played and marks it as
        // played with value 0 and index 200; setting the counter to 13 ends the loop after the
        // match, and with no match the middle slot keeps its values.
        while (reset < 13)
        {
            if (SCC.MainPlayerIndexCards[reset] == MiddleCardsINDEX[0])
            {
                SCC.MainPlayerValueofCards[reset] = 0;
                SCC.MainPlayerIndexCards[reset] = 200;
                MiddleCardsVALUE[0] = 0;
                MiddleCardsINDEX[0] = 200;
                reset = 13;
            }
            reset++;
        }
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
            resetA++;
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
            resetB++;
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
            resetC++;
        }
        AIP.ResetAllVakues();
        // NumberOfTur is incremented in FindWinner; before the thirteenth trick the winner's trick
        // is added and shown and the winner leads next, while at thirteen the hand is closed
        // through OT.AraToplama and no new trick starts here.
        if(NumberOfTur<13)
        {
            OT.SkorOfTur[winner]++;
            ST.ScoreForCurrentEl();
            StartFirstCard(winner);
        } 
        else if (NumberOfTur == 13)
        {
            OT.SkorOfTur[winner]++;
            OT.AraToplama();
            ExceptionFor0 = false;
        }
        
    }
    public void StartFirstCard(int Awinner)
    {
        StartOfPlayer = Awinner;
        MainPlayerCanAffect = true;
        CountsPlayersTurn = 0;
        TurnOfPlayer = StartOfPlayer;
        // winner is cleared after StartOfPlayer takes it, so anything reading this trick's winner
        // must run before this call.
        winner = 0;
        AIP.PickFirstCard(StartOfPlayer);
    }
}
