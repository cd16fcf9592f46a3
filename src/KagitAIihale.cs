/*
 * Starts the bid estimate for a bot. SetVariables clears this component's state and clears
 * KagitAITargetScore through ResetAITValues. It then splits the hand of player 1, 2 or 3 into
 * per-suit arrays with I_SaveCards, and has KagitAITargetScore score the same hand. The reset must
 * come before I_SaveCards, which appends at the current counters.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class KagitAIihale : MonoBehaviour
{
    public KagitSingCardControler SCC;

    public KagitAIPlayers AIP;
    public KagitAITargetScore AIT;
    public KagitOyunTakip OT;

    /// <summary>
    /// Suit arrays of 16 slots; a 13-card hand fills at most slots 0 to 12.
    /// </summary>
    public int[] I_SINEK = new int[16];
    public int[] I_KARO = new int[16];
    public int[] I_KUPA = new int[16];
    public int[] I_MACA = new int[16];

    public int I_SinekCounter = 0;
    public int I_KaroCounter = 0;
    public int I_KupaCounter = 0;
    public int I_MacaCounter = 0;

    public int ScoreSinek = 0;
    public int ScoreKaro = 0;
    public int ScoreKupa = 0;
    public int ScoreMaca = 0;







    // Start is called before the first frame update
    void Start()
    {
        I_SinekCounter = 0;
        I_KaroCounter = 0;
        I_KupaCounter = 0;
        I_MacaCounter = 0;
        ScoreSinek = 0;
        ScoreKaro = 0;
        ScoreKupa = 0;
        ScoreMaca = 0;
    }
    public void SetVariables(int I_WHO)
    {
        // Runs for every I_WHO, so any value other than 1, 2 or 3 only clears state.
        RestEverything();
        Debug.Log(" BatakAIihale - SetVariables calisiyor");
        Debug.Log("I_WHO is :" + I_WHO);
        if (I_WHO == 1)
        {
            Debug.Log("If Who is 1 runing");
            // AIT is cleared before scoring because T_SaveCards also appends from its own
            // counters.
            AIT.ResetAITValues();
            I_SaveCards(SCC.PlayerAValueofCards, I_SINEK, I_KARO, I_KUPA, I_MACA, I_WHO);
            AIT.SetVariablesForScore(I_WHO);
        }
        else if (I_WHO == 2)
        {
            Debug.Log("If Who is 2 runing");
            AIT.ResetAITValues();
            I_SaveCards(SCC.PlayerBValueofCards, I_SINEK, I_KARO, I_KUPA, I_MACA, I_WHO);
            AIT.SetVariablesForScore(I_WHO);
        }
        // BOT YA DA PLayer
        else if (I_WHO == 3)
        {
            Debug.Log("If Who is 3 runing");
            AIT.ResetAITValues();
            I_SaveCards(SCC.PlayerCValueofCards, I_SINEK, I_KARO, I_KUPA, I_MACA, I_WHO);
            AIT.SetVariablesForScore(I_WHO);
        }
    }

    /// <summary>
    /// Same suit rule as the other two scripts: the hundreds digit of value % 1000 picks the suit.
    /// Zero slots and values outside the four ranges are skipped.
    /// </summary>
    public void I_SaveCards(int[] PlayerValues, int[] Sinek, int[] Karo, int[] Kupa, int[] Maca, int PlayerNum)
    {

        Debug.Log(" BatakAIihale - I_SaveCards calisiyor");

        int a = 0;
        int PlainValue = 0;

        while (a < 13)
        {
            PlainValue = PlayerValues[a] % 1000;
            if (PlainValue > 100 && PlainValue < 150)
            {
                Sinek[I_SinekCounter] = PlayerValues[a];
                I_SinekCounter++;
            }
            if (PlainValue > 200 && PlainValue < 250)
            {
                Karo[I_KaroCounter] = PlayerValues[a];
                I_KaroCounter++;
            }
            if (PlainValue > 300 && PlainValue < 350)
            {
                Kupa[I_KupaCounter] = PlayerValues[a];
                I_KupaCounter++;

            }
            if (PlainValue > 400 && PlainValue < 450)
            {
                Maca[I_MacaCounter] = PlayerValues[a];
                I_MacaCounter++;

            }

            a++;
        }
    }
    /// <summary>
    /// Clears slots 0 to 13 of each suit array, which covers every slot I_SaveCards can fill, and
    /// zeroes the counters and scores.
    /// </summary>
    public void RestEverything()
    {
        Debug.Log(" BatakAIihale - RestEverything calisiyor");
        AIP.SetZeroAllArray(I_SINEK, 13, "SINEK");
        AIP.SetZeroAllArray(I_KARO, 13, "KARO");
        AIP.SetZeroAllArray(I_KUPA, 13, "KUPA");
        AIP.SetZeroAllArray(I_MACA, 13, "MACA");
        I_SinekCounter = 0;
        I_KaroCounter = 0;
        I_KupaCounter = 0;
        I_MacaCounter = 0;
        ScoreSinek = 0;
        ScoreKaro = 0;
        ScoreKupa = 0;
        ScoreMaca = 0;
    }
}
