/*
 * Estimates how many tricks a computer player's hand should take and reports that number through
 * IhaleProcess.OutPutOfIhaleComputer. SetVariablesForScore copies the chosen player's cards into
 * four suit groups. Non-koz groups score their honours in FindYourTarget, and the koz group scores
 * in TargetOnKoz. ManageTargetKoz then adds koz tricks for short non-koz groups, and
 * CalculateTotalScore sums, rounds and reports the total. The koz suit comes from the SinekKoz to
 * MacaKoz flags, which must be set before the call, and ResetAITValues clears everything after
 * each report.
 */
using UnityEngine;

public class AITargetScore : MonoBehaviour {

    //-------------------NEEDED SCRIPT COMPONENTS
    public AIPlayers AIP;
    public SingCardControler SCC;
    public IhaleProcess IHP;
    //-------------------NEEDED SCRIPT COMPONENTS

    #region NEEDED_VARIABLES
    public int T_SinekCounter, T_KaroCounter, T_KupaCounter, T_MacaCounter, whoami;
    public int[] T_SINEK = new int[14];
    public int[] T_KARO = new int[14];
    public int[] T_KUPA = new int[14];
    public int[] T_MACA = new int[14];
    /// <summary>
    /// MinusKozScore counts the koz honours found. TotalKozCardNum holds the koz cards left after
    /// the honours are removed, and TargetKozOptionalScore consumes it.
    /// </summary>
    public double ScoreSinek, ScoreKaro, ScoreKupa, ScoreMaca, ScoreKoz, ScoreKozOpt, ScoreKozOptTotal,
    MinusKozScore, TotalKozCardNum, ScoreKozOptSinek, ScoreKozOptKaro, ScoreKozOptKupa, ScoreKozOptMaca, TotalTarget;       
    public string KOZ;
    public bool SinekKoz, KaroKoz, KupaKoz, MacaKoz;

    #endregion

    void Start () {
        ScoreSinek = 0; ScoreKaro = 0; ScoreKupa = 0; ScoreMaca = 0; ScoreKoz = 0; ScoreKozOpt = 0; ScoreKozOptTotal = 0;
        MinusKozScore = 0; TotalKozCardNum = 0;
        SinekKoz = false; KaroKoz = false; KupaKoz = false; MacaKoz = false;
        T_SinekCounter = 0; T_KaroCounter = 0; T_KupaCounter = 0; T_MacaCounter = 0;
    }
	
    /// <summary>
    /// Values 1..3 select player A, B or C. Any other value only stores whoami and scores nothing.
    /// </summary>
    public void SetVariablesForScore(int I_WHO) //------TEMEL NOKTA FUNCTION
    {
        whoami = I_WHO;
        if (I_WHO == 1)
        {
            T_SaveCards(SCC.PlayerAValueofCards, T_SINEK, T_KARO, T_KUPA, T_MACA, I_WHO);
        }
        else if (I_WHO == 2)
        {
            T_SaveCards(SCC.PlayerBValueofCards, T_SINEK, T_KARO, T_KUPA, T_MACA, I_WHO);
        }
        else if (I_WHO == 3)
        {
            T_SaveCards(SCC.PlayerCValueofCards, T_SINEK, T_KARO, T_KUPA, T_MACA, I_WHO);
        }
    }

    #region SORT_CARD_TO_CATEGORIES
    public void T_SaveCards(int[] PlayerValues, int[] Sinek, int[] Karo, int[] Kupa, int[] Maca, int PlayerNum) //----CARD STRATEGY
    {
        int i = 0;
        int PlainValue = 0;
        for (i = 0; i < 13; i++) {
            // Modulo 1000 puts koz and non-koz cards of a suit in the same group, and zero slots
            // join no group.
            PlainValue = PlayerValues[i] % 1000;

            if (PlainValue > 100 && PlainValue < 150)   //----SINEK KONTROL
            {
                Sinek[T_SinekCounter] = PlayerValues[i];
                T_SinekCounter++;
            }
            if (PlainValue > 200 && PlainValue < 250) //----KARO KONTROL
            {
                Karo[T_KaroCounter] = PlayerValues[i];
                T_KaroCounter++;
            }
            if (PlainValue > 300 && PlainValue < 350) //----KUPA KONTROL
            {
                Kupa[T_KupaCounter] = PlayerValues[i];
                T_KupaCounter++;
            }
            if (PlainValue > 400 && PlainValue < 450)  //----MACA KONTROL
            {
                Maca[T_MacaCounter] = PlayerValues[i];
                T_MacaCounter++;
            }
        }
        #endregion

        #region NON_KOZ_OLAN_TARGET_TOPLA
        // Non-koz groups score first and then the koz group. ManageTargetKoz runs after both
        // because it needs the TotalKozCardNum that TargetOnKoz sets.
        if (!SinekKoz)
        {
            FindYourTarget(T_SINEK, T_SinekCounter, ScoreSinek, "SINEK");
        }
        if (!KaroKoz)
        {
            FindYourTarget(T_KARO, T_KaroCounter, ScoreKaro, "KARO");
        }
        if (!KupaKoz)
        {
            FindYourTarget(T_KUPA, T_KupaCounter, ScoreKupa, "KUPA");
        }
        if (!MacaKoz)
        {
            FindYourTarget(T_MACA, T_MacaCounter, ScoreMaca, "MACA");
        }
        #endregion

        #region KOZ_OLAN_ALDIM_MI_ARR
        // The else-if chain scores only the first true flag as koz, checked in Sinek, Karo, Kupa,
        // Maca order.
        if (SinekKoz)
        {
            TargetOnKoz(T_SINEK, T_SinekCounter, ScoreSinek, "SINEK");
        }
        else if (KaroKoz)
        {
            TargetOnKoz(T_KARO, T_KaroCounter, ScoreKaro, "KARO");
        }
        else if (KupaKoz)
        {
            TargetOnKoz(T_KUPA, T_KupaCounter, ScoreKupa, "KUPA");
        }
        else if (MacaKoz)
        {
            TargetOnKoz(T_MACA, T_MacaCounter, ScoreMaca, "MACA");
        }
        #endregion

        #region KOZ_OYNAYAN_ALDIGI_DAHA_KARTLARI_YAZ_TARGET_TAHMIN_ET

        ManageTargetKoz();

        #endregion

		CalculateTotalScore();
    }

    /// <summary>
    /// AceVal, KingVal and QueenVal become the 1000-range values of TYPE, for example 1321, 1313
    /// and 1312 for KUPA. Counter is the group's card count. The result goes to the Score field
    /// named by TYPE, and the Score argument is only its starting value. Example: Kupa holding
    /// 1321, 1313 and 1305 scores 2, while Kupa holding only 1313 scores 0.
    /// </summary>
    public void FindYourTarget(int[] ValueCard, int Counter, double Score, string TYPE)   //----FIND YOUR TARGET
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

        foreach (int y in ValueCard) {
            if (y.Equals(AceVal)) {
                Score++;
            }
        }
        // KingVal adds a trick only when the suit has at least 2 cards.
        foreach (int y in ValueCard) {
            if (y.Equals(KingVal)) {
                if (Counter>1)
                {
                    Score++;
                }
            }
        }
        // A QueenVal card adds half a trick. For example, AceVal plus QueenVal gives 1.5.
        foreach (int y in ValueCard)
        {
            if (y.Equals(QueenVal))
            {
                Score+=0.5;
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
        else if (TYPE == "MACA")
        {
            ScoreMaca = Score;
            Score = 0;
        }
}

    /// <summary>
    /// AceVal and KingVal add 1 each and QueenVal adds 0.5, and each honour found also adds 1 to
    /// MinusKozScore. The suit offset and TotalKozCardNum are set only when the flag for TYPEKoz is
    /// true. The result lands in ScoreKoz, not in the KozScore argument.
    /// </summary>
    public void TargetOnKoz(int[] KozCard, int KozCounter, double KozScore, string TYPEKoz)    //--------KOZ OLAN KATEGORISINDE
    {

        int AceVal = 1021;
        int KingVal = 1013;
        int QueenVal = 1012;
        KozScore = 0;

        if (TYPEKoz == "SINEK")
        {
            if (SinekKoz)
            {
                AceVal += 100;
                KingVal += 100;
                QueenVal += 100;
                TotalKozCardNum = T_SinekCounter;
            }
        }
        else if (TYPEKoz == "KARO")
        {
            if (KaroKoz)
            {
                AceVal += 200;
                KingVal += 200;
                QueenVal += 200;
                TotalKozCardNum = T_KaroCounter;
            }
        }
        else if (TYPEKoz == "KUPA")
        {
            if (KupaKoz)
            {
                AceVal += 300;
                KingVal += 300;
                QueenVal += 300;
                TotalKozCardNum = T_KupaCounter;
            }
        }
        else if (TYPEKoz == "MACA")
        {
            if (MacaKoz)
            {
                AceVal += 400;
                KingVal += 400;
                QueenVal += 400;
                TotalKozCardNum = T_MacaCounter;
            }
        }

        foreach (int y in KozCard)
        {
            if (y.Equals(AceVal))
            {
                KozScore++;
                MinusKozScore++;
            }
        }
        foreach (int y in KozCard)
        {
            if (y.Equals(KingVal)) {
                KozScore++;
                MinusKozScore++;
            }
        }
        foreach (int y in KozCard)
        {
            if (y.Equals(QueenVal))
            {
                KozScore += 0.5;
                MinusKozScore++;
            }
        }


        // All three honours, worth 2.5, round up to 3. Fewer keep the raw sum, so AceVal plus
        // QueenVal gives 1.5.
        if (MinusKozScore == 3)
        {
            ScoreKoz = 3;
        }
        else if (MinusKozScore < 3)
        {
            ScoreKoz = KozScore;
        }

        // Removing the honours leaves only the lower koz cards for ManageTargetKoz. Example: 6 koz
        // cards including AceVal and KingVal leave 4.
        TotalKozCardNum = TotalKozCardNum-MinusKozScore;
    }

    /// <summary>
    /// Groups are visited in Sinek, Karo, Kupa, Maca order. Each call consumes TotalKozCardNum, so
    /// earlier short groups take the remaining koz cards first.
    /// </summary>
    public void ManageTargetKoz()
    {

        if (!SinekKoz)
        {
            ScoreKozOptSinek = 0;
            ScoreKozOptSinek = TargetKozOptionalScore(MinusKozScore,T_SinekCounter);
        }
        if (!KaroKoz)
        {
            ScoreKozOptKaro = 0;
            ScoreKozOptKaro = TargetKozOptionalScore(MinusKozScore,T_KaroCounter);
        }
        if (!KupaKoz)
        {
            ScoreKozOptKupa = 0;
            ScoreKozOptKupa = TargetKozOptionalScore(MinusKozScore,T_KupaCounter);
        }
        if (!MacaKoz)
        {
            ScoreKozOptMaca = 0;
            ScoreKozOptMaca = TargetKozOptionalScore(MinusKozScore,T_MacaCounter);
        }
    }

    /// <summary>
    /// A group with 0 cards claims up to 3 of the remaining koz cards, 1 card up to 2, 2 cards up
    /// to 1, and 3 or more cards none. Each claimed card counts one trick. Example: with 4 left, an
    /// empty Karo takes 3 and then a one-card Maca takes the last 1.
    /// </summary>
    public double TargetKozOptionalScore(double MKScore,int T_SCounter)
    {
        

            ScoreKozOpt = 0;

        //KOZ OLMAYAN ARRAYDA 0 TANE KART VARSA
        if (T_SCounter==0)
        {

            if (TotalKozCardNum>0)
            {
                if (TotalKozCardNum>=3)
                {
                    ScoreKozOpt = ScoreKozOpt + 3;
                    TotalKozCardNum = TotalKozCardNum - 3;
                }
                else if (TotalKozCardNum<3)
                {
                    ScoreKozOpt = ScoreKozOpt + TotalKozCardNum;
                    TotalKozCardNum = 0;
                }
            }

        }
        else if (T_SCounter==1)
        {

            if (TotalKozCardNum > 0)
            {
                if (TotalKozCardNum >= 2)
                {
                    ScoreKozOpt = ScoreKozOpt + 2;
                    TotalKozCardNum = TotalKozCardNum - 2;
                }
                else if (TotalKozCardNum < 2)
                {
                    ScoreKozOpt = ScoreKozOpt + TotalKozCardNum;
                    TotalKozCardNum = 0;
                }
            }

        }
        else if (T_SCounter == 2)
        {

            if (TotalKozCardNum >= 1)
            {
                ScoreKozOpt = ScoreKozOpt + 1;
                TotalKozCardNum = TotalKozCardNum - 1;
            }

        }
        

        return ScoreKozOpt;
    }

    /// <summary>
    /// Adds the suit, koz and extra-koz scores, rounds the sum and reports it with whoami. It then
    /// resets every field, so no result is kept after the report.
    /// </summary>
    public void CalculateTotalScore()
    {
        TotalTarget = ScoreKozOptSinek + ScoreKozOptKaro + ScoreKozOptKupa + ScoreKozOptMaca + ScoreKoz + ScoreSinek + ScoreKaro + ScoreKupa + ScoreMaca;
		TotalTarget=RoundTotalTarget(TotalTarget);
        IHP.OutPutOfIhaleComputer(TotalTarget, whoami);
        ResetAITValues();
    }

	/// <summary>
	/// Drops the fraction of totals strictly between 4 and 13, so 7.5 becomes 7 and 12.5 becomes
	/// 12. Whole numbers, totals of 4 or less such as 3.5, and totals of 13 or more keep their
	/// value.
	/// </summary>
	public double RoundTotalTarget(double Total)
	{
		if (Total>12)
		{
			if (Total<13)
			{
				Total = 12;
			}
		}
		else if (Total>11)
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

		return Total;
	}

    /// <summary>
    /// whoami 5 lies outside the player numbers 1..3. Because the koz flags are cleared here,
    /// AIihale must set a flag after this call for the next estimate. Passing 13 clears slots
    /// 0..13, the whole of each 14-slot group.
    /// </summary>
    public void ResetAITValues()
    {
        TotalTarget = 0;
        ScoreSinek = 0; ScoreKaro = 0; ScoreKupa = 0; ScoreMaca = 0; ScoreKozOptSinek = 0; ScoreKozOptKaro = 0;
        ScoreKozOptKupa = 0; ScoreKozOptMaca = 0; ScoreKoz = 0; ScoreKozOpt = 0; ScoreKozOptTotal = 0;
        MinusKozScore = 0; TotalKozCardNum = 0;
        whoami = 5;
        SinekKoz = false; KaroKoz = false; KupaKoz = false; MacaKoz = false;
        T_SinekCounter = 0; T_KaroCounter = 0; T_KupaCounter = 0; T_MacaCounter = 0;
        AIP.SetZeroAllArray(T_SINEK, 13, "SINEK");
        AIP.SetZeroAllArray(T_KARO, 13, "KARO");
        AIP.SetZeroAllArray(T_KUPA, 13, "KUPA");
        AIP.SetZeroAllArray(T_MACA, 13, "MACA");

    }

}
