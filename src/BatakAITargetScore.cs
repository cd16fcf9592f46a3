/*
 * Estimates how many tricks a computer player can take, and passes that number on as its bid.
 * SetVariablesForScore picks the hand of player 1, 2 or 3, and T_SaveCards splits it into suit
 * arrays. Clubs, diamonds and hearts are scored for their high cards and spades are scored as
 * trumps. Short side suits then earn extra points for low spades. CalculateTotalScore sums, rounds
 * and lowers the total, then sends it to IHP and calls ResetAITValues, which must also run before
 * each new hand because the counters and MinusKozScore only grow.
 */
using UnityEngine;

public class BatakAITargetScore : MonoBehaviour {
	public BatakAIPlayers						AIP;
	public BatakSingCardControler				SCC;
	public BatakIhaleProcess					IHP;
	//this values will be sent to controller
	public int T_SinekCounter;
	public int T_KaroCounter;
	public int T_KupaCounter;
	public int T_MacaCounter;
	
	/// <summary>
	/// Sized 14 so that AIP.SetZeroAllArray(array, 13, ...) in ResetAITValues, which clears indices
	/// 13 down to 0, stays in bounds; a suit fills at most indices 0 to 12.
	/// </summary>
	public int[] T_SINEK 					= new int[14];  
	public int[] T_KARO 					= new int[14];  
	public int[] T_KUPA 					= new int[14];  	
	public int[] T_MACA 					= new int[14];  

	
	/// <summary>
	/// The seat passed to IHP with the bid; ResetAITValues sets it to 5, which matches none of the
	/// branches in SetVariablesForScore.
	/// </summary>
	public int whoami;
	
	public double ScoreKozOptSinek;
	public double ScoreKozOptKaro;
	public double ScoreKozOptKupa;
	public double ScoreKozOptMaca;

	public double ScoreSinek;
	public double ScoreKaro;
	public double ScoreKupa;
	public double ScoreMaca;
	public double ScoreKoz;
	public double ScoreKozOpt;
	public double TotalTarget;	
	public double MinusKozScore;
	/// <summary>
	/// Starts as the spade count, drops by the honours held, and is then used up by
	/// TargetKozOptionalScore as low spades are given to short suits.
	/// </summary>
	public double TotalKozCardNum;
	public double ScoreKozOptTotal;
	public string KOZ;
	public bool SinekKoz;
	public bool KaroKoz;
	public bool KupaKoz;
	public bool MacaKoz;

	// Use this for initialization
	void Start () {
	
		ScoreSinek = 0;
		ScoreKaro = 0;
		ScoreKupa = 0;
		ScoreMaca = 0;
		ScoreKoz = 0;
		ScoreKozOpt = 0;
		ScoreKozOptTotal =0;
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
	
	}//Start
	
	public void SetVariablesForScore(int I_WHO)
	{
		whoami = I_WHO;
		if(I_WHO == 1)
		{
			T_SaveCards(SCC.PlayerAValueofCards,T_SINEK,T_KARO,T_KUPA,T_MACA,I_WHO);
		}
		else if(I_WHO == 2)
		{
			T_SaveCards(SCC.PlayerBValueofCards,T_SINEK,T_KARO,T_KUPA,T_MACA,I_WHO);
		}
		else if(I_WHO == 3)
		{
			T_SaveCards(SCC.PlayerCValueofCards,T_SINEK,T_KARO,T_KUPA,T_MACA,I_WHO);
		}
	}
	/////////////////////////////////////////////////////////////
	//// Save cards of each player with its counterses        ////
	//// this method seperates cards in hand to different     ////
	//// and has score  type of each card                     ////
	/////////////////////////////////////////////////////////////
	public void T_SaveCards(int[] PlayerValues,
	                        int[] Sinek,int[] Karo,int[] Kupa,int[] Maca,
	                        int PlayerNum)
	{
		int a = 0;
		
		int PlainValue=0;
		
		for (a = 0; a < 13 ; a++)
		{
			//gelen kart degerlerinde olabilecek ihtimalleri temizliyoruz
			PlainValue = PlayerValues[a] % 1000;
			// After the thousands are dropped, 101 to 149 is clubs, 201 to 249 diamonds, 301 to
			// 349 hearts and 401 to 449 spades, and any other value is skipped. The counters are
			// not cleared here, so a second call without ResetAITValues appends to the first hand.
			if(PlainValue>100 && PlainValue < 150)
			{
				Sinek[T_SinekCounter] = PlayerValues[a];
				T_SinekCounter++;
			}
			if(PlainValue>200 && PlainValue < 250)
			{
				Karo[T_KaroCounter] = PlayerValues[a];
				T_KaroCounter++;
			}
			if(PlainValue>300 && PlainValue < 350)
			{
				Kupa[T_KupaCounter] = PlayerValues[a];
				T_KupaCounter++;
			}
			if(PlainValue>400 && PlainValue < 450)
			{
				Maca[T_MacaCounter] = PlayerValues[a];
				T_MacaCounter++;
			}
		}
		
		// The score arguments are copies, so the methods write their results straight to the
		// fields. TargetOnKoz must set MinusKozScore, TotalKozCardNum and MacaKoz before
		// ManageTargetKoz reads them.
		FindYourTarget(T_SINEK, T_SinekCounter, ScoreSinek, "SINEK");
		FindYourTarget(T_KARO, T_KaroCounter, ScoreKaro, "KARO");
		FindYourTarget(T_KUPA, T_KupaCounter, ScoreKupa, "KUPA");
		TargetOnKoz(T_MACA,T_MacaCounter,ScoreMaca,"MACA");

		
		ManageTargetKoz();

		CalculateTotalScore();
		
	}
	
	//for each type check if any special card is in
	public void FindYourTarget(int[] ValueCard, int Counter, double Score,string TYPE)
	{
		// For clubs these become ace 1121, king 1113 and queen 1112. Only exact matches count, so
		// a card of 2000 or more never scores here.
		int AceVal = 1021;
		int KingVal = 1013;
		int QueenVal = 1012;
		
		//just for filter types
			if(TYPE == "SINEK")
			{
				AceVal = AceVal + 100;
				KingVal = KingVal + 100;
				QueenVal = QueenVal + 100;
			}
			else if(TYPE == "KARO")
			{
				AceVal = AceVal + 200;
				KingVal = KingVal + 200;
				QueenVal = QueenVal + 200;
			}
			else if(TYPE == "KUPA"){
			AceVal = AceVal + 300;
			KingVal = KingVal + 300;
			QueenVal = QueenVal + 300;
			}
			
			foreach(int All1 in ValueCard)
			{				
				if(All1.Equals(AceVal))
				{
					Score++;
				}
			}

			foreach(int All1 in ValueCard)
			{				
				// A king counts only when the suit has at least two cards. For example, ace, king
				// and two small clubs score 2, a queen adds 0.5, and a lone king adds nothing.
				if(All1.Equals(KingVal) && Counter >1)
				{
					Score++;
				}
			}

			foreach(int All1 in ValueCard)
			{				
				if(All1.Equals(QueenVal))
				{
					Score += 0.5;
				}
			}
			

			
			
			if (TYPE == "SINEK")
			{
				ScoreSinek = Score;
				Score = 0;
			}
			if (TYPE == "KARO")
			{
				ScoreKaro = Score;
				Score = 0;
			}
			if (TYPE == "KUPA")
			{
				ScoreKupa = Score;
				Score = 0;
			}
		
	}//FindYourSomething		
	
	//Maca kozu oldugu icin ona ozel sayilar ayalndi
	public void TargetOnKoz(int[] KozCard,int KozCounter, double KozScore,string TYPEKoz)
	{
		int AceVal = 1021;
		int KingVal = 1013;
		int QueenVal = 1012;
		
		KozScore = 0;
		// The trump suit itself earns no ruffing bonus in ManageTargetKoz.
		MacaKoz = true;
		AceVal = AceVal + 400;
		KingVal = KingVal + 400;
		QueenVal = QueenVal + 400;

		// Low spades are the spade count minus the honours found below; for example, five spades
		// with ace and queen leave 3.
		TotalKozCardNum = T_MacaCounter;

		foreach(int All1 in KozCard)
		{			
			if(All1.Equals(AceVal))
			{
				KozScore++;
				MinusKozScore++;
			}
		}
		
		foreach(int All1 in KozCard)
		{				
			if(All1.Equals(KingVal))
			{
				KozScore++;
				MinusKozScore++;
			}
		}
		
		foreach(int All1 in KozCard)
		{				
			if(All1.Equals(QueenVal))
			{
				KozScore += 0.5;
				MinusKozScore++;
			}
		}
		
		// All three honours score a full 3 instead of 2.5; otherwise the sum of 1, 1 and 0.5 is
		// used.
		if(MinusKozScore == 3)
		{
			ScoreKoz = 3;
		}
		else if(MinusKozScore < 3)
		{
			ScoreKoz = KozScore;
		}
		
		TotalKozCardNum = TotalKozCardNum - MinusKozScore;
		
	}//TargetOnKoz
	
	//Determines koz target contents. If its true calculation runs
	public void ManageTargetKoz()
	{
		// Clubs, diamonds and hearts draw in this order from one shared pool of low spades.
		// MacaKoz is already true, so ScoreKozOptMaca keeps its reset value.
		if(!SinekKoz)
		{
			ScoreKozOptSinek = 0;
			ScoreKozOptSinek = TargetKozOptionalScore(MinusKozScore,T_SinekCounter);
		}
		if(!KaroKoz)
		{
			ScoreKozOptKaro = 0;
			ScoreKozOptKaro = TargetKozOptionalScore(MinusKozScore,T_KaroCounter);
		}
		if(!KupaKoz)
		{
			ScoreKozOptKupa = 0;
			ScoreKozOptKupa = TargetKozOptionalScore(MinusKozScore,T_KupaCounter);
		}
		if(!MacaKoz)
		{
			ScoreKozOptMaca = 0;
			ScoreKozOptMaca = TargetKozOptionalScore(MinusKozScore,T_MacaCounter);
		}
		
	}
	
	//sends the hand to controller by dividing 3 values here
	public double TargetKozOptionalScore(double MKScore, int T_SCounter)
	{
		ScoreKozOpt = 0;
		// A void earns up to 3, a singleton up to 2 and a doubleton 1, each point spending one low
		// spade; 3 or more cards earn nothing. For example, 4 low spades with clubs void and
		// diamonds singleton give 3 and 1, which leaves 0 for hearts.
		if(T_SCounter == 0)
		{
			if(TotalKozCardNum > 0)
			{
				if(TotalKozCardNum >= 3)
				{
					ScoreKozOpt = ScoreKozOpt + 3;
					TotalKozCardNum = TotalKozCardNum - 3 ;
				}
				else if(TotalKozCardNum < 3)
				{
					ScoreKozOpt = ScoreKozOpt + TotalKozCardNum;
					TotalKozCardNum = 0;
				}
			}
		}
		else if(T_SCounter == 1)
		{
			if(TotalKozCardNum > 0)
			{
				if(TotalKozCardNum >= 2)
				{
					ScoreKozOpt = ScoreKozOpt + 2;
					TotalKozCardNum = TotalKozCardNum - 2 ;
				}
				else if(TotalKozCardNum < 2)
				{
					ScoreKozOpt = ScoreKozOpt + TotalKozCardNum;
					TotalKozCardNum = 0;
				}
			}
		}
		else if(T_SCounter == 2)
		{
			if(TotalKozCardNum >= 1)
			{
				ScoreKozOpt = ScoreKozOpt + 1;
				TotalKozCardNum = TotalKozCardNum - 1 ;
			}
		}
		return ScoreKozOpt;
	}
	//Sums all about controller and target
	//sends value to controller here
	public void CalculateTotalScore()
	{
		
		TotalTarget = ScoreKozOptSinek + ScoreKozOptKaro + ScoreKozOptKupa + ScoreKozOptMaca + ScoreKoz + ScoreSinek + ScoreKaro + ScoreKupa + ScoreMaca;
		TotalTarget = RoundTotalTarget(TotalTarget);
		TotalTarget--;
		
		IHP.OutPutOfIhaleComputer(TotalTarget,whoami);
		
		// Must come after the output call, since it sets whoami to 5 and clears every score.
		ResetAITValues();
	}
	public double RoundTotalTarget(double Total)
	{
		// Fractions between 2 and 13 are floored, and values above 0 up to 2 become 2. Whole
		// numbers, 0 or less, and 13 or more pass through unchanged; so 6.5 gives 6, then a bid of
		// 5.
		if(Total  > 12 && Total < 13)
		{
			Total = 12;
		}
		else if(Total  > 11 && Total < 12)
		{
			Total = 11;
		}
		else if(Total  > 10 && Total < 11)
		{
			Total = 10;
		}
		else if(Total  > 9 && Total < 10)
		{
			Total = 9;
		}
		else if(Total  > 8 && Total < 9)
		{
			Total = 8;
		}
		else if(Total  > 7 && Total < 8)
		{
			Total = 7;
		}
		else if(Total  > 6 && Total < 7)
		{
			Total = 6;
		}
		else if(Total  > 5 && Total < 6)
		{
			Total = 5;
		}
		else if(Total  > 4 && Total < 5)
		{
			Total = 4;
		}
		else if(Total  > 3 && Total < 4)
		{
			Total = 3;
		}
		else if( Total  > 2 && Total < 3)
		{
			Total = 2;
		}
		else if( Total  > 0 && Total < 3)
		{
			Total = 2;
		}
			
		return Total;
	}
	//reset values below
	public void ResetAITValues()
	{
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
		
		AIP.SetZeroAllArray(T_SINEK,13,"SINEK");
		AIP.SetZeroAllArray(T_KARO,13,"KARO");
		AIP.SetZeroAllArray(T_KUPA,13,"KUPA");
		AIP.SetZeroAllArray(T_MACA,13,"MACA");
	}
}
