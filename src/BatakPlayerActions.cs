/*
 * Keeps the state of the current trick and moves play between the four seats; seat 0 is the
 * clicking player and seats 1 to 3 are the computer ones. Each play raises CountsPlayersTurn and
 * calls WhoseTurn, which asks the next seat to play until four cards are down. FindWinner then
 * picks the winning seat, and MoveCardstoWinner tweens the cards there. ResetEverything removes
 * the played cards from the hands and credits the trick. It then starts the next trick with the
 * winner leading or, after the thirteenth trick, closes the round.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class BatakPlayerActions : MonoBehaviour {
    public BatakSingCardControler SCC;
    public BatakPlayersAttributes PAT;
    public BatakAIPlayers AIP;
    public BatakOyunTakip OT;
    public BatakScoreTable ST;
    
    public int TurnOfPlayer, TypeofCardinGame,NumberCards,winner,ValueofFirstCard, CountsPlayersTurn, NumberOfTur,StartOfPlayer;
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
   /// These are per-seat slots for the trick, seat 0 first: a card value and its index into
   /// SCC.Faces. ResetEverything writes 0 and 200 back into them after each trick.
   /// </summary>
   public int[] MiddleCardsVALUE = new int[4];
   public int[] MiddleCardsINDEX = new int[4];
   public Transform[] WinnerPlaces = new Transform[4];
   public bool MainPlayerCanAffect, KozCan;


   public AudioSource audio;
   /// <summary>
   /// In FindWinner a seat can take the trick from the current best only where its entry here is
   /// above 0. Seat 0 is the starting candidate and is never checked against it.
   /// </summary>
   public int[] ArrayZeroAffect = new int[4];
   public bool ExceptionFor0;
   public int ExceptionPlaceFor0;
   public int ExceptionPlayerFor0;

   public int reset,resetA,resetB,resetC;
	// Use this for initialization
	void Start () {
		TurnOfPlayer =1;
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
    
   public void WhoseTurn(){
	   if(CountsPlayersTurn<4){
		   // Adding 4 before the modulo keeps the sum positive. For example, StartOfPlayer 2 with
		   // two cards down gives (2+2+4)%4 = 0, the clicking seat.
		   TurnOfPlayer = CountsPlayersTurn + StartOfPlayer+4;
		   TurnOfPlayer = TurnOfPlayer%4;
		   PAT.PlayComputer();
	   }else if(CountsPlayersTurn == 4){
		   FindWinner();
	   }
   }

   public void SetZeroAffectMainPlayer(){
	   // The index is stored before the value is zeroed. The card still moves and leaves the hand,
	   // but its value of 0 cannot beat any other card in FindWinner.
	   MiddleCardsINDEX[0] = SCC.FindIndexer(MiddleCardsVALUE[0]);
	   MiddleCardsVALUE[0] = 0;
	   MainPlayerCanAffect = false;
   }

   public void SetIndexDorMainPlayer(){
	   MiddleCardsINDEX[0] = SCC.FindIndexer(MiddleCardsVALUE[0]);
   }

   public void FindWinner(){
	   int i = 0;
	   // Ties keep the earlier seat, because only a strictly larger value replaces the current
	   // winner.
	   int winnervalue = MiddleCardsVALUE[0];
	   winner = 0;
	   for(i=0;i<4;i++){
		   if(MiddleCardsVALUE[i]>winnervalue && ArrayZeroAffect[i]>0){
			   winnervalue=MiddleCardsVALUE[i];
			   winner=i;
		   }
	   }
	   // Once a trick is won above 2000, KozCan stays set until ResetScoreOfTur, letting the
	   // clicking player lead such cards.
	   if(winnervalue>2000){
		   OT.CanKoz = true;
		   KozCan = OT.CanKoz;
	   }
	   NumberOfTur++;
	   
	   StartCoroutine("MoveCardstoWinner");
   }

   IEnumerator MoveCardstoWinner(){
	   yield return new WaitForSeconds(1.3f);
	   audio.Play();
	   int counterx = 0;
	   while(counterx < 4){
		     SCC.Faces[MiddleCardsINDEX[counterx]].transform.DOMove(WinnerPlaces[winner].position,3.1f);
              counterx++;
	   }
	   yield return new WaitForSeconds(1.5f);
	   // ResetEverything must run while winner still holds the trick's winner. It credits that
	   // seat and passes it to StartFirstCard, which then sets winner to 0.
	   ResetEverything();
       PAT.ResetAllVariables();
   }

   public void PrintAllArray4TestPurpose(){
	   for(int i = 0;i<4;i++){
		  
	   }
   }
   

   public void ResetEverything(){
	   
	   CountsPlayersTurn = 0;
		ValueofFirstCard = 0;
		reset = 0;
        resetA=0; 
        resetB=0; 
        resetC=0; 
		// Finds the hand slot holding the played card's Faces index and marks it empty with value
		// 0 and index 200, which lies outside the 52 Faces indices. Setting the counter to 13 ends
		// the scan after the first match. The same scan repeats for seats A, B and C.
		while(reset<13){
			if(SCC.MainPlayerIndexCards[reset] == MiddleCardsINDEX[0]){
				SCC.MainPlayerValueofCards[reset] = 0;
				SCC.MainPlayerIndexCards[reset] = 200;
				MiddleCardsVALUE[0]=0;
				MiddleCardsINDEX[0]=200;
				reset = 13;
			}
			reset++;
		} 

		while(resetA<13){
			if(SCC.PlayerAIndexCards[resetA] == MiddleCardsINDEX[1]){
				SCC.PlayerAValueofCards[resetA] = 0;
				SCC.PlayerAIndexCards[resetA] = 200;
				MiddleCardsVALUE[1]=0;
				MiddleCardsINDEX[1]=200;
				resetA = 13;
			}
			resetA++;
		} 

		while(resetB<13){
			if(SCC.PlayerBIndexCards[resetB] == MiddleCardsINDEX[2]){
				SCC.PlayerBValueofCards[resetB] = 0;
				SCC.PlayerBIndexCards[resetB] = 200;
				MiddleCardsVALUE[2]=0;
				MiddleCardsINDEX[2]=200;
				resetB = 13;
			}
			resetB++;
		} 

		while(resetC<13){
			if(SCC.PlayerCIndexCards[resetC] == MiddleCardsINDEX[3]){
				SCC.PlayerCValueofCards[resetC] = 0;
				SCC.PlayerCIndexCards[resetC] = 200;
				MiddleCardsVALUE[3]=0;
				MiddleCardsINDEX[3]=200;
				resetC = 13;
			}
			resetC++;
		} 
        
        AIP.ResetAllVakues();
        // NumberOfTur was raised in FindWinner, so it reads 13 right after the thirteenth trick.
        // That path credits the trick and totals the round instead of leading again.
        if(NumberOfTur < 13){     
           OT.SkorOfTur[winner]++;                  
           ST.ScoreForCurrentEl();          
           StartFirstCard(winner); 
        }else if(NumberOfTur==13){
           OT.SkorOfTur[winner]++;       
           OT.AraToplama();           
           ExceptionFor0 = false;
        }
	   
}
 public void StartFirstCard(int Awinner){
        StartOfPlayer = Awinner;
        MainPlayerCanAffect = true;
        CountsPlayersTurn=0;       
        // TurnOfPlayer equals the leading seat, so when seat 0 won the trick, the card click gate
        // opens for a lead.
        TurnOfPlayer = StartOfPlayer;        
        winner=0;
        AIP.PickFirstCard(StartOfPlayer);

    }
}
