/*
 * Estimates how many tricks a bot's hand may take. SetVariablesForScore sends the hand of player
 * 1, 2 or 3 to T_SaveCards, which sorts it into four suit arrays. FindYourTarget scores aces,
 * kings and queens of the first three suits, TargetOnKoz scores the fourth suit as trumps, and
 * ManageTargetKoz adds credit for short plain suits that spare trumps can cover.
 * CalculateTotalScore sums the parts into TotalTarget, rounds the sum, takes one off and calls
 * ResetAITValues. The counters and the spare-trump count are shared fields, so ResetAITValues has
 * to run before each new hand.
 */
using UnityEngine;

public class KagitAITargetScore : MonoBehaviour
{
    public KagitAIPlayers AIP;
    public KagitSingCardControler SCC;

    /// <summary>
    /// Suit arrays of 14 slots; a 13-card hand fills at most slots 0 to 12.
    /// </summary>
    public int[] T_SINEK = new int[14];
    public int[] T_KARO = new int[14];
    public int[] T_KUPA = new int[14];
    public int[] T_MACA = new int[14];

    /// <summary>
    /// Card counts per suit, used as suit lengths by FindYourTarget and TargetKozOptionalScore.
    /// </summary>
    public int T_SinekCounter = 0;
    public int T_KaroCounter = 0;
    public int T_KupaCounter = 0;
    public int T_MacaCounter = 0;

    public int whoami = 0;

    public double ScoreKozOptSinek = 0;
    public double ScoreKozOptKaro = 0;
    public double ScoreKozOptKupa = 0;
    public double ScoreKozOptMaca = 0;
    public double ScoreSinek = 0;
    public double ScoreKaro = 0;
    public double ScoreKupa = 0;
    public double ScoreMaca = 0;
    public double ScoreKoz = 0;
    public double ScoreKozOpt = 0;
    public double TotalTarget = 0;
    /// <summary>
    /// Number of trump honours held (ace, king and queen), counted one each.
    /// </summary>
    public double MinusKozScore = 0;
    /// <summary>
    /// Trump count, which after TargetOnKoz becomes the trumps left over once honours are removed;
    /// ManageTargetKoz spends it on short suits.
    /// </summary>
    public double TotalKozCardNum = 0;
    public double ScoreKozOptTotal = 0;

    public string KOZ = "";
    /// <summary>
    /// Marks the trump suit; ManageTargetKoz gives no short-suit credit to a suit whose flag is
    /// set.
    /// </summary>
    public bool SinekKoz = false;
    public bool KaroKoz = false;
    public bool KupaKoz = false;
    public bool MacaKoz = false;

    // Start is called before the first frame update
    void Start()
    {
        ScoreSinek = 0;
        ScoreKaro = 0;
        ScoreKupa = 0;
        ScoreMaca = 0;
        ScoreKoz = 0;
        ScoreKozOpt = 0;
        ScoreKozOptTotal = 0;
        MinusKozScore = 0;
        TotalKozCardNum = 0;
        SinekKoz = false;
        KaroKoz = false;
        KupaKoz = false;
        MacaKoz = false;
        T_SinekCounter = 0;
        T_KaroCounter = 0;
        T_KupaCounter = 0;
        T_MacaCounter = 0;
    }
    public void SetVariablesForScore(int I_WHO)
    {
        // Any I_WHO other than 1, 2 or 3 only stores whoami. The counters must be zero beforehand,
        // which KagitAIihale.SetVariables ensures by calling ResetAITValues first.
        Debug.Log(" BatakAITargetScore -  SetVariablesForScore calisiyor");
        whoami = I_WHO;
        if (I_WHO == 1)
        {
            T_SaveCards(SCC.PlayerAValueofCards, T_SINEK, T_KARO, T_KUPA, T_MACA, I_WHO);
        }
        else if (I_WHO == 2)
        {
            T_SaveCards(SCC.PlayerBValueofCards, T_SINEK, T_KARO, T_KUPA, T_MACA, I_WHO);
        }
        // BOT YADA PLAYER
        else if (I_WHO == 3)
        {
            T_SaveCards(SCC.PlayerCValueofCards, T_SINEK, T_KARO, T_KUPA, T_MACA, I_WHO);
        }
    }

    public void T_SaveCards(int[] PlayerValues, int[] Sinek, int[] Karo, int[] Kupa, int[] Maca, int PlayerNum)
    {
        Debug.Log(" BatakAITargetScore -  T_SaveCards calisiyor");
        int a = 0;
        int PlainValue = 0;

        while (a < 13)
        {
            // Same suit rule as KagitAIPlayers.SaveCards: the hundreds digit of value % 1000 picks
            // the suit, and zero slots match none.
            PlainValue = PlayerValues[a] % 1000;
            if (PlainValue > 100 && PlainValue < 150)
            {
                Sinek[T_SinekCounter] = PlayerValues[a];
                T_SinekCounter++;
            }
            if (PlainValue > 200 && PlainValue < 250)
            {
                Karo[T_KaroCounter] = PlayerValues[a];
                T_KaroCounter++;
            }
            if (PlainValue > 300 && PlainValue < 350)
            {
                Kupa[T_KupaCounter] = PlayerValues[a];
                T_KupaCounter++;

            }
            if (PlainValue > 400 && PlainValue < 450)
            {
                Maca[T_MacaCounter] = PlayerValues[a];
                T_MacaCounter++;
            }

            a++;
        }
        // All suits are scored before ManageTargetKoz, which needs the spare-trump count that
        // TargetOnKoz leaves in TotalKozCardNum.
        FindYourTarget(T_SINEK, T_SinekCounter, ScoreSinek, "SINEK");
        FindYourTarget(T_KARO, T_KaroCounter, ScoreKaro, "KARO");
        FindYourTarget(T_KUPA, T_KupaCounter, ScoreKupa, "KUPA");
        TargetOnKoz(T_MACA, T_MacaCounter, ScoreMaca, "MACA");
        ManageTargetKoz();

        CalculateTotalScore();
    }

    /// <summary>
    /// Score starts from the passed field value. An ace counts 1, a king counts 1 only when the
    /// suit holds more than one card, and a queen counts 0.5. For example, 1121, 1113 and 1105 in
    /// the first suit give 2, while a bare 1113 gives 0. The result goes to the matching Score
    /// field.
    /// </summary>
    public void FindYourTarget(int[] ValueCard, int Counter, double Score, string TYPE)
    {
        Debug.Log(" BatakAITargetScore - FindYourTarget calisiyor");


        int AceVal = 1021;
        int KingVal = 1013;
        int QueenVal = 1012;

        if (TYPE == "SINEK")
        {
            AceVal = 1021 + 100;
            KingVal = 1013 + 100;
            QueenVal = 1012 + 100;
        }
        else if (TYPE == "KARO")
        {
            AceVal = 1021 + 200;
            KingVal = 1013 + 200;
            QueenVal = 1012 + 200;
        }
        else if (TYPE == "KUPA")
        {
            AceVal = 1021 + 300;
            KingVal = 1013 + 300;
            QueenVal = 1012 + 300;
        }
        // The whole array is scanned, including unused zero slots, which never match.
        foreach (int i in ValueCard)
        {
            if (i.Equals(AceVal))
            {

                Score++;

            }
        }
        foreach (int t in ValueCard)

        {
            if (t.Equals(KingVal) && Counter > 1)
            {
                Score++;

            }
        }

        foreach (int l in ValueCard)

        {
            if (l.Equals(QueenVal))
            {
                Score += 0.5;

            }
        }
        if (TYPE == "SINEK")
        {
            ScoreSinek = Score;
            Score = 0;
        }
        else if (TYPE == "KARO")
        {
            ScoreKaro = Score;
            Score = 0;
        }
        else if (TYPE == "KUPA")
        {
            ScoreKupa = Score;
            Score = 0;
        }

    }

    /// <summary>
    /// The trump suit is always the fourth suit, whatever TYPEKoz says. Ace and king add 1 and
    /// queen adds 0.5, and holding all three raises the score from 2.5 to 3. For example, 1421,
    /// 1412, 1407 and 1403 give ScoreKoz 1.5 and, after two honours are removed, 2 spare trumps.
    /// </summary>
    public void TargetOnKoz(int[] KozCard, int KozCounter, double KozScore, string TYPEKoz)
    {
        Debug.Log(" BatakAITargetScore - TargetOnKoz calisiyor");
        int AceVal = 1021;
        int KingVal = 1013;
        int QueenVal = 1012;
        KozScore = 0;
        // The trump suit itself earns no ruffing bonus in ManageTargetKoz.
        MacaKoz = true;

        AceVal = 1021 + 400;
        KingVal = 1013 + 400;
        QueenVal = 1012 + 400;
        TotalKozCardNum = T_MacaCounter;
        foreach (int j in KozCard)
        {
            if (j.Equals(AceVal))
            {

                KozScore++;
                MinusKozScore++;

            }
        }
        foreach (int j in KozCard)

        {
            if (j.Equals(KingVal))
            {
                KozScore++;
                MinusKozScore++;

            }
        }

        foreach (int j in KozCard)

        {
            if (j.Equals(QueenVal))
            {
                KozScore += 0.5;
                MinusKozScore++;

            }

        }
        // MinusKozScore is not reset here, so these tests rely on ResetAITValues having zeroed it.
        if (MinusKozScore == 3)
        {

            ScoreKoz = 3;
        }
        else if (MinusKozScore < 3)
        {
            ScoreKoz = KozScore;
        }

        TotalKozCardNum = TotalKozCardNum - MinusKozScore;

    }

    /// <summary>
    /// Suits are handled in a fixed order and share TotalKozCardNum, so earlier short suits use up
    /// spare trumps first. For example, with 2 spare trumps and the first suit void, that suit gets
    /// 2 and nothing remains for the others.
    /// </summary>
    public void ManageTargetKoz()
    {
        Debug.Log(" BatakAITargetScore - ManageTargetKoz calisiyor");
        if (SinekKoz == false)
        {
            ScoreKozOptSinek = 0;
            ScoreKozOptSinek = TargetKozOptionalScore(MinusKozScore, T_SinekCounter);
        }
        if (KaroKoz == false)
        {
            ScoreKozOptKaro = 0;
            ScoreKozOptKaro = TargetKozOptionalScore(MinusKozScore, T_KaroCounter);
        }
        if (KupaKoz == false)
        {
            ScoreKozOptKupa = 0;
            ScoreKozOptKupa = TargetKozOptionalScore(MinusKozScore, T_KupaCounter);
        }
        if (MacaKoz == false)
        {
            ScoreKozOptMaca = 0;
            ScoreKozOptMaca = TargetKozOptionalScore(MinusKozScore, T_MacaCounter);
        }
    }

    /// <summary>
    /// A void earns up to 3 spare trumps, a singleton up to 2 and a doubleton 1, while longer suits
    /// earn nothing. Whatever is credited is taken off TotalKozCardNum.
    /// </summary>
    public double TargetKozOptionalScore(double MKScore, int T_SCounter)
    {
        Debug.Log(" BatakAITargetScore - TargetKozOptionalScore calisiyor");
        ScoreKozOpt = 0;

        if (T_SCounter == 0)
        {
            if (TotalKozCardNum > 0)
            {
                if (TotalKozCardNum >= 3)
                {
                    ScoreKozOpt += 3;
                    TotalKozCardNum -= 3;
                }
                else if (TotalKozCardNum < 3)
                {
                    ScoreKozOpt += TotalKozCardNum;
                    TotalKozCardNum = 0;
                }

            }
        }
        else if (T_SCounter == 1)
        {
            if (TotalKozCardNum > 0)
            {
                if (TotalKozCardNum >= 2)
                {
                    ScoreKozOpt += 2;
                    TotalKozCardNum -= 2;
                }
                else if (TotalKozCardNum < 2)
                {
                    ScoreKozOpt += TotalKozCardNum;
                    TotalKozCardNum = 0;
                }
            }
        }
        else if (T_SCounter == 2)
        {
            if (TotalKozCardNum >= 1)
            {
                ScoreKozOpt += 1;
                TotalKozCardNum -= 1;
            }
        }

        return ScoreKozOpt;
    }


    public void CalculateTotalScore()
    {


        Debug.Log(" BatakAITargetScore - CalculateTotalScore calisiyor");
        // Example: plain suits 2, 0.5 and 1, ScoreKoz 1.5 and short-suit credit 2 sum to 7.
        // RoundTotalTarget keeps 7, and the subtraction below gives 6.
        TotalTarget = ScoreKozOptSinek + ScoreKozOptKaro + ScoreKozOptKupa + ScoreKozOptMaca + ScoreKoz + ScoreSinek + ScoreKaro + ScoreKupa + ScoreMaca;
        TotalTarget = RoundTotalTarget(TotalTarget);
        TotalTarget -= 1;
        ResetAITValues();
    }

    /// <summary>
    /// Between 2 and 13, a fractional total drops to the whole number below while whole numbers
    /// stay: 7.5 gives 7 and 7 stays 7. Totals above 0 and below 3 all become 2. Zero, negatives
    /// and totals of 13 or more pass unchanged.
    /// </summary>
    public double RoundTotalTarget(double Total)
    {

        if (Total > 12)
        {
            if (Total < 13)
            {
                Total = 12;
            }
        }
        else if (Total > 11)
        {
            if (Total < 12)
            {
                Total = 11;
            }
        }
        else if (Total > 10)
        {
            if (Total < 11)
            {
                Total = 10;
            }
        }
        else if (Total > 9)
        {
            if (Total < 10)
            {
                Total = 9;
            }
        }
        else if (Total > 8)
        {
            if (Total < 9)
            {
                Total = 8;
            }
        }
        else if (Total > 7)
        {
            if (Total < 8)
            {
                Total = 7;
            }
        }
        else if (Total > 6)
        {
            if (Total < 7)
            {
                Total = 6;
            }
        }
        else if (Total > 5)
        {
            if (Total < 6)
            {
                Total = 5;
            }
        }
        else if (Total > 4)
        {
            if (Total < 5)
            {
                Total = 4;
            }
        }
        else if (Total > 3)
        {
            if (Total < 4)
            {
                Total = 3;
            }
        }
        else if (Total > 2)
        {
            if (Total < 3)
            {
                Total = 2;
            }
        }
        else if (Total > 0 && Total < 3)
        {
            Total = 2;
        }

        return Total;
    }


    /// <summary>
    /// Clears every score, counter and flag and zeroes all 14 slots of each suit array through
    /// AIP.SetZeroAllArray. whoami becomes 5, outside the player range 1 to 3.
    /// </summary>
    public void ResetAITValues()
    {
        Debug.Log(" BatakAITargetScore - ResetAITValues calisiyor");
        TotalTarget = 0;
        ScoreSinek = 0;
        ScoreKaro = 0;
        ScoreKupa = 0;
        ScoreMaca = 0;
        ScoreKozOptSinek = 0;
        ScoreKozOptKaro = 0;
        ScoreKozOptKupa = 0;
        ScoreKozOptMaca = 0;
        ScoreKoz = 0;
        ScoreKozOpt = 0;
        ScoreKozOptTotal = 0;
        MinusKozScore = 0;
        TotalKozCardNum = 0;
        whoami = 5;
        SinekKoz = false;
        KaroKoz = false;
        KupaKoz = false;
        MacaKoz = false;
        T_SinekCounter = 0;
        T_KaroCounter = 0;
        T_KupaCounter = 0;
        T_MacaCounter = 0;
        AIP.SetZeroAllArray(T_SINEK, 13, "SINEK");
        AIP.SetZeroAllArray(T_KARO, 13, "KARO");
        AIP.SetZeroAllArray(T_KUPA, 13, "KUPA");
        AIP.SetZeroAllArray(T_MACA, 13, "MACA");
    }

}
