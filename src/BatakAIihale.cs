/*
 * Splits a computer player's 13 card values into suit arrays, then starts that player's bid
 * calculation in AIT. SetVariables clears this object's arrays and counters, resets AIT, sorts the
 * hand with I_SaveCards and calls AIT.SetVariablesForScore, which rebuilds its own suit arrays
 * from the same hand.
 */
using UnityEngine;

public class BatakAIihale : MonoBehaviour {

	public BatakSingCardControler				SCC;
	public BatakAIPlayers						AIP;
	public BatakAITargetScore					AIT;
	public BatakOyunTakip						OT;
	
	public int I_SinekCounter;
	public int I_KaroCounter;
	public int I_KupaCounter;
	public int I_MacaCounter;
	
	public int[] I_SINEK 						= new int[16];  
	public int[] I_KARO 						= new int[16];  
	public int[] I_KUPA 						= new int[16];  	
	public int[] I_MACA 						= new int[16];  
	//value of card in hand
	public int ScoreSinek;
	public int ScoreKaro;
	public int ScoreKupa;
	public int ScoreMaca;

	// Use this for initialization
	void Start () {
			
		I_SinekCounter = 0;
		I_KaroCounter = 0;
		I_KupaCounter = 0;
		I_MacaCounter = 0;
		ScoreSinek = 0;
		ScoreKaro = 0;
		ScoreKupa = 0;
		ScoreMaca = 0;
	
	}//Start for AI iHALE
	
	public void SetVariables(int I_WHO)
	{
		RestEverything();

		// Only seats 1, 2 and 3 are handled; any other value just clears state. AIT must be reset
		// before scoring because its counters and MinusKozScore only grow.
		if(I_WHO == 1)
		{
			AIT.ResetAITValues();
			I_SaveCards(SCC.PlayerAValueofCards,I_SINEK,I_KARO,I_KUPA,I_MACA,I_WHO);
			AIT.SetVariablesForScore(I_WHO);
		}
		else if(I_WHO == 2)
		{
			AIT.ResetAITValues();
			I_SaveCards(SCC.PlayerBValueofCards,I_SINEK,I_KARO,I_KUPA,I_MACA,I_WHO);
			AIT.SetVariablesForScore(I_WHO);
		}
		else if(I_WHO == 3)
		{
			AIT.ResetAITValues();
			I_SaveCards(SCC.PlayerCValueofCards,I_SINEK,I_KARO,I_KUPA,I_MACA,I_WHO);
			AIT.SetVariablesForScore(I_WHO);
		}

	}//SetVariables
	
	/////////////////////////////////////////////////////////////
	//// Save cards of each player with its counterses        ////
	//// this method seperates cards in hand to different     ////
	/////////////////////////////////////////////////////////////
	public void I_SaveCards(int[] PlayerValues, 
	                        int[] Sinek,int[] Karo,int[] Kupa,int[] Maca,
	                        int PlayerNum)
	{
		int a = 0;

		int PlainValue=0;

		
		for (a = 0; a < 13 ; a++)
		{
			//gelen kart degerlerinde olabilecek ihtimalleri temizliyoruz
			PlainValue = PlayerValues[a] % 1000;
			// Uses the same suit ranges as BatakAITargetScore after the thousands are dropped. The
			// counters depend on RestEverything having cleared them.
			if(PlainValue>100 && PlainValue < 150)
			{
				Sinek[I_SinekCounter] = PlayerValues[a];
				I_SinekCounter++;
			}
			if(PlainValue>200 && PlainValue < 250)
			{
				Karo[I_KaroCounter] = PlayerValues[a];
				I_KaroCounter++;
			}
			if(PlainValue>300 && PlainValue < 350)
			{
				Kupa[I_KupaCounter] = PlayerValues[a];
				I_KupaCounter++;
			}
			if(PlainValue>400 && PlainValue < 450)
			{
				Maca[I_MacaCounter] = PlayerValues[a];
				I_MacaCounter++;
			}
			
		}
	}//I_SaveCards
	
	public void RestEverything()
	{
		// Clears indices 13 down to 0 of each 16-slot array; a suit never fills past index 12.
		AIP.SetZeroAllArray(I_SINEK,13,"SINEK");
		AIP.SetZeroAllArray(I_KARO,13,"KARO");
		AIP.SetZeroAllArray(I_KUPA,13,"KUPA");
		AIP.SetZeroAllArray(I_MACA,13,"MACA");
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
