/*
 * Runs the bid step for a computer player. It sorts the hand into four suit groups, scores each
 * group, and marks the best-scoring suit as koz in both AITargetScore and OyunTakip.KozSave. It
 * then asks AITargetScore for the trick estimate. In SetVariables, AITargetScore is reset first
 * because the reset clears its koz flags; FindTheKoz then sets one flag and SetVariablesForScore
 * reads it. RestEverything clears this class's groups and counters before the estimate starts.
 */
using UnityEngine;

/// <summary>
/// Picks the koz suit for a computer player. Each suit scores 2 for AceVal, 2 for KingVal, 1 for
/// QueenVal, plus 1 per card, and the best suit wins.
/// </summary>
public class AIihale : MonoBehaviour {

    //-------------------NEEDED SCRIPT COMPONENTS
    public SingCardControler SCC;
    public AIPlayers AIP;
    public AITargetScore AIT;
    public OyunTakip OT;
    //-------------------NEEDED SCRIPT COMPONENTS

    #region NEEDED_VARIABLES
    public int I_SinekCounter, I_KaroCounter, I_KupaCounter, I_MacaCounter;
    public int ScoreSinek, ScoreKaro, ScoreKupa, ScoreMaca;
    public int[] I_SINEK = new int[14];
    public int[] I_KARO = new int[14];
    public int[] I_KUPA = new int[14];
    public int[] I_MACA = new int[14];
    
    #endregion

	void Start () {

        I_SinekCounter = 0; I_KaroCounter = 0; I_KupaCounter = 0; I_MacaCounter = 0;
        ScoreSinek = 0; ScoreKaro = 0; ScoreKupa = 0; ScoreMaca = 0;
    }

    /// <summary>
    /// Values 1..3 select player A, B or C, and any other value does nothing.
    /// </summary>
    public void SetVariables(int I_WHO)
    {
        if (I_WHO == 1)
        {
            AIT.ResetAITValues();
            I_SaveCards(SCC.PlayerAValueofCards, I_SINEK, I_KARO, I_KUPA, I_MACA, I_WHO);
            FindTheKoz(ScoreSinek, ScoreKaro, ScoreKupa, ScoreMaca,I_WHO);
            AIT.SetVariablesForScore(I_WHO);
        }
        else if (I_WHO == 2)
        {
            AIT.ResetAITValues();
            I_SaveCards(SCC.PlayerBValueofCards, I_SINEK, I_KARO, I_KUPA, I_MACA, I_WHO);
            FindTheKoz(ScoreSinek, ScoreKaro, ScoreKupa, ScoreMaca, I_WHO);
            AIT.SetVariablesForScore(I_WHO);
        }
        else if (I_WHO == 3)
        {
            AIT.ResetAITValues();
            I_SaveCards(SCC.PlayerCValueofCards, I_SINEK, I_KARO, I_KUPA, I_MACA, I_WHO);
            FindTheKoz(ScoreSinek, ScoreKaro, ScoreKupa, ScoreMaca, I_WHO);
            AIT.SetVariablesForScore(I_WHO);
        }
    }

    #region SORT_CARD_TO_CATEGORIES
    public void I_SaveCards(int[] PlayerValues, int[] Sinek, int[] Karo, int[] Kupa, int[] Maca, int PlayerNum) //----CARD STRATEGY
    {
        int i = 0;
        int PlainValue = 0;
        for (i = 0; i < 13; i++)
        {
            // Modulo 1000 merges koz and non-koz cards of one suit into a single group, and zero
            // slots join no group.
            PlainValue = PlayerValues[i] % 1000;

            if (PlainValue > 100 && PlainValue < 150)   //----SINEK KONTROL
            {
                Sinek[I_SinekCounter] = PlayerValues[i];
                I_SinekCounter++;
            }
            if (PlainValue > 200 && PlainValue < 250) //----KARO KONTROL
            {
                Karo[I_KaroCounter] = PlayerValues[i];
                I_KaroCounter++;
            }
            if (PlainValue > 300 && PlainValue < 350) //----KUPA KONTROL
            {
                Kupa[I_KupaCounter] = PlayerValues[i];
                I_KupaCounter++;
            }
            if (PlainValue > 400 && PlainValue < 450)  //----MACA KONTROL
            {
                Maca[I_MacaCounter] = PlayerValues[i];
                I_MacaCounter++;
            }
        }

        // Each call writes its result to the matching Score field, which SetVariables then passes
        // to FindTheKoz.
        FindYourKoz(I_SINEK, I_SinekCounter, ScoreSinek, "SINEK");
        FindYourKoz(I_KARO, I_KaroCounter, ScoreKaro, "KARO");
        FindYourKoz(I_KUPA, I_KupaCounter, ScoreKupa, "KUPA");
        FindYourKoz(I_MACA, I_MacaCounter, ScoreMaca, "MACA");
    }
    #endregion

    #region CALCULATE_KOZ
    /// <summary>
    /// AceVal, KingVal and QueenVal become the 1000-range values of TYPE, for example 1221, 1213
    /// and 1212 for KARO. Score starts from the argument, which is the matching field, so it only
    /// starts at zero after a reset.
    /// </summary>
    public void FindYourKoz(int[] ValueCard, int Counter, int Score, string TYPE)   //----FIND YOUR STRATEGY 
    {

        int AceVal = 1021;
        int KingVal = 1013;
        int QueenVal = 1012;

        #region FIND_EDITING
        if (TYPE == "SINEK")    //----SINEKTE SIKINTI YOK
        {
            AceVal += 100;
            KingVal += 100;
            QueenVal += 100;
        }
        else if (TYPE == "KARO")
        {
            AceVal += 200;
            KingVal += 200;
            QueenVal += 200;
        }
        else if (TYPE == "KUPA")
        {
            AceVal += 300;
            KingVal += 300;
            QueenVal += 300;
        }
        else if (TYPE == "MACA")
        {
            AceVal += 400;
            KingVal += 400;
            QueenVal += 400;
        }
        #endregion

        foreach (int y in ValueCard)
        {
            if (y.Equals(AceVal))
            {
                Score += 2;
            }
        }
        foreach (int y in ValueCard)
        {
            if (y.Equals(KingVal))
            {
                Score += 2;
            }
        }
        foreach (int y in ValueCard)
        {
            if (y.Equals(QueenVal))
            {
                Score +=1;
            }
        }

        // Each card adds 1. For example, 5 cards including AceVal and QueenVal score 2 + 1 + 5 =
        // 8.
        Score = Score + Counter;

        if (TYPE == "SINEK")
        {
            ScoreSinek = Score;
        }
        else if (TYPE == "KARO")
        {
            ScoreKaro = Score;
        }
        else if (TYPE == "KUPA")
        {
            ScoreKupa = Score;
        }
        else if (TYPE == "MACA")
        {
            ScoreMaca = Score;
        }
    }
    #endregion

    /// <summary>
    /// The strict greater-than test keeps the earliest suit on a tie, in Sinek, Karo, Kupa, Maca
    /// order: scores 7, 9, 9, 4 pick Karo. KozSave, indexed by player number, gets 0..3 in the same
    /// order.
    /// </summary>
    public void FindTheKoz(int Sinek, int Karo, int Kupa, int Maca,int Temp_WHO)
    {

        int[] TargetArray = new int[4];
        int CounterIndexOfArray = 0;

        TargetArray[0] = Sinek;
        TargetArray[1] = Karo;
        TargetArray[2] = Kupa;
        TargetArray[3] = Maca;

        int BiggerValue = TargetArray[0];

        for (int i = 1; i < 4; i++) {
            if (TargetArray[i] > BiggerValue) {
                BiggerValue = TargetArray[i];
                CounterIndexOfArray = i;
            }
        }
        if (CounterIndexOfArray == 0)
        {
            AIT.SinekKoz = true;
            OT.KozSave[Temp_WHO] = 0;
        }
        else if (CounterIndexOfArray == 1)
        {
            AIT.KaroKoz = true;
            OT.KozSave[Temp_WHO] = 1;
        }
        else if (CounterIndexOfArray == 2)
        {
            AIT.KupaKoz = true;
            OT.KozSave[Temp_WHO] = 2;
        }
        else if (CounterIndexOfArray == 3)
        {
            AIT.MacaKoz = true;
            OT.KozSave[Temp_WHO] = 3;
        }

        // Clears this class's groups and counters. The chosen flag lives in AITargetScore and is
        // not touched.
        RestEverything();
    }

    /// <summary>
    /// Passing 13 clears slots 0..13, the whole of each 14-slot group, so the next I_SaveCards
    /// starts from empty groups.
    /// </summary>
    public void RestEverything()
    {
        AIP.SetZeroAllArray(I_SINEK, 13, "SINEK");
        AIP.SetZeroAllArray(I_KARO, 13, "KARO");
        AIP.SetZeroAllArray(I_KUPA, 13, "KUPA");
        AIP.SetZeroAllArray(I_MACA, 13, "MACA");

        I_SinekCounter = 0; I_KaroCounter = 0; I_KupaCounter = 0; I_MacaCounter = 0;
        ScoreSinek = 0; ScoreKaro = 0; ScoreKupa = 0; ScoreMaca = 0;
    }
}
