/*
 * Runs the round flow around bidding and card play: at start it plays a dealing animation, clears
 * every announcement text and sets the starting bid value and round limit. Other objects drive it
 * through shared fields. Setting StartIhaleProcess makes the next Update call the bidding object,
 * which clears the flag itself, so bidding starts once per request. After the thirteenth trick,
 * the player-actions object calls AraToplama to count the round and write scores. ResetScoreOfTur
 * and ResetAllVariablesofAllClasses clear the per-round counters spread over the AI, attributes
 * and player-actions objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class BatakOyunTakip : MonoBehaviour {
	public BatakSingCardControler SCC;
	public BatakIhaleProcess IHP;
	public BatakPlayerActions PA;
	public BatakScoreTable ST;
	public BatakAITargetScore AIT;
	public BatakAIPlayers AIP;
	public BatakPlayersAttributes PAtr;
	public Text WIN_Player_A,WIN_Player_B,WIN_Player_C,IHALE_Player_MAIN,IHALE_Player_A,IHALE_Player_B,IHALE_Player_C,CURRENT_Player_MAIN,CURRENT_Player_A,CURRENT_Player_B,CURRENT_Player_C;

	public Transform CardOrigin;
	public AudioSource audio;
	
	public int[] KozSave = new int[4];
	public int[] SkorOfTur = new int[4];
	public int[] SkorOfGame = new int[4]; 
	public double IHALE;
	public bool StartIhaleProcess, GameCanStart, CanKoz;
	public int FirstSarter, DecisionOfKoz,IhaleOwner,IHALENO,NumberOfTur,MaxNumberOfTur;

	// Use this for initialization
	void Start () {
	 // The WaitForSeconds calls in the deal coroutine run on scaled time, so the deal timing
	 // depends on the scale being 1 here.
	 Time.timeScale = 1;
		StartCoroutine("CardDagitmaSekil");
		StartIhaleProcess = false;
		GameCanStart = false;
		CanKoz = false;
		SetDefaultImages();
		IHALE = 4;
		NumberOfTur = 0;
		MaxNumberOfTur=5;
		SkorOfGame[0] = 0;
		SkorOfGame[1] = 0;
		SkorOfGame[2] = 0;
		SkorOfGame[3] = 0;
		WIN_Player_A.text = " ";
		WIN_Player_B.text = " ";
		WIN_Player_C.text = " ";
		IHALE_Player_MAIN.text = " ";
		IHALE_Player_A.text = " ";
		IHALE_Player_B.text = " ";
		IHALE_Player_C.text = " ";
		CURRENT_Player_MAIN.text = " ";
		CURRENT_Player_A.text = " ";
		CURRENT_Player_B.text = " ";
		CURRENT_Player_C.text = " ";
		
	}
	
	// Update is called once per frame
	void Update () {
		if(StartIhaleProcess){
			IHP.WhoStartIhale();
		}
    }

	public void SetDefaultImages(){
		
	    
        

	}

	/// <summary>
	/// First turns all 52 faces 180 degrees about y and stacks them on CardOrigin. It then tweens
	/// cards to the seats in A, B, C, main order, 0.1 s apart. Each pass of the second loop moves
	/// four cards, so counterx steps 0, 4, 8, 12, 16, 20 and cards 0 to 19 move. Finally it turns
	/// all 52 faces back and calls SCC.SetGame.
	/// </summary>
	IEnumerator CardDagitmaSekil(){
		IHALE = 4;
		yield return new WaitForSeconds(3);

		int counterx=0;
		while(counterx<52){
			SCC.Faces[counterx].transform.eulerAngles = new Vector3 (SCC.Faces[counterx].transform.eulerAngles.x,SCC.Faces[counterx].transform.eulerAngles.y+180, SCC.Faces[counterx].transform.eulerAngles.z);
			SCC.Faces[counterx].transform.position = new Vector3(CardOrigin.position.x,CardOrigin.position.y,CardOrigin.position.z);
			counterx ++;
		}

		counterx=0;
		while(counterx<20){
			SCC.Faces[counterx].transform.DOMove(SCC.DagitmaA.position,0.3f);
			yield return new WaitForSeconds(0.1f);
			counterx++;
			SCC.Faces[counterx].transform.DOMove(SCC.DagitmaB.position,0.3f);
			yield return new WaitForSeconds(0.1f);
			counterx++;
			SCC.Faces[counterx].transform.DOMove(SCC.DagitmaC.position,0.3f);
			yield return new WaitForSeconds(0.1f);
			counterx++;
			// The sound plays once per pass of four cards, just before the main seat's card moves.
			audio.Play();
			SCC.Faces[counterx].transform.DOMove(SCC.DagitmaMain.position,0.3f);
			yield return new WaitForSeconds(0.1f);
			counterx++;
		}
		yield return new WaitForSeconds(0.5f);
		counterx=0;
		while(counterx<52){
			SCC.Faces[counterx].transform.eulerAngles = new Vector3 (SCC.Faces[counterx].transform.eulerAngles.x,SCC.Faces[counterx].transform.eulerAngles.y+180, SCC.Faces[counterx].transform.eulerAngles.z);
			counterx ++;
		}
        SCC.SetGame();
	}

	public void WriteTheSmallAnnoucements()
	{		
			IHALENO =ReturnToInt(IHALE);
	
	}

	public void AraToplama(){
		NumberOfTur++;
		ResetSmallTextandIcons();
		ST.WriteScore();
	}

	/// <summary>
	/// Each test is an open interval, and later tests overwrite earlier ones. A whole number n from
	/// 4 to 11 maps to n. A half such as 4.5 matches both (3,5) and (4,6) and ends as 5. Anything
	/// at most 3 or at least 12 keeps the default 4.
	/// </summary>
	public int ReturnToInt(double Num){
		int NewNumber = 4;
        if(Num > 3 && Num < 5){
          NewNumber =4;
        }    
        if(Num > 4 && Num < 6){
          NewNumber =5;
        }  
        if(Num > 5 && Num < 7){
          NewNumber =6;
        } 
        if(Num > 6 && Num < 8){
          NewNumber =7;
        } 
        if(Num > 7 && Num < 9){
          NewNumber =8;
        } 
        if(Num > 8 && Num < 10){
          NewNumber =9;
        } 
        if(Num > 9 && Num < 11){
          NewNumber =10;
        } 
        if(Num > 10 && Num < 12){
          NewNumber =11;
        }       
		return NewNumber;
	}

	/// <summary>
	/// Clears trick counts for a new round. PA.NumberOfTur must return to 0 as well, since
	/// ResetEverything compares it with 13 to end the round.
	/// </summary>
	public void ResetScoreOfTur(){
		for(int i=0;i<4;i++){
			SkorOfTur[i]=0;
		}
		ResetAllVariablesofAllClasses();
		StartIhaleProcess = false;
		GameCanStart = false;
		PA.NumberOfTur=0;
		// Both copies of the flag that lets the main player lead a card above 2000 are cleared
		// here. FindWinner sets them together when a trick is won with a value above 2000.
		CanKoz = false;
		PA.KozCan = false;
	}
	public void StartCardDagitma(){
		StartCoroutine("CardDagitmaSekil");
	}
	public void ResetAllVariablesofAllClasses(){
		AIT.ScoreSinek=0;
		AIT.ScoreKaro=0;
		AIT.ScoreKupa=0;
		AIT.ScoreMaca=0;
		AIT.ScoreKoz=0;
		AIT.ScoreKozOpt=0;
		AIT.ScoreKozOptTotal=0;
		AIT.MinusKozScore=0;
		AIT.TotalKozCardNum=0;
		AIT.SinekKoz=false;
		AIT.KaroKoz=false;
		AIT.KupaKoz=false;
		AIT.MacaKoz=false;
		AIT.T_SinekCounter=0;
		AIT.T_KaroCounter=0;
		AIT.T_KupaCounter=0;
		AIT.T_MacaCounter=0;
		AIP.CountTotalEl=0;
		AIP.SinekCounter=0;
		AIP.KaroCounter=0;
		AIP.KupaCounter=0;
		AIP.MacaCounter=0;
		AIP.FlagCounter=0;
		AIP.CanSinek=true;
		AIP.CanKaro=true;
		AIP.CanKupa=true;
		AIP.CanMaca=true;
		PAtr.CounterTypeArray=0;
		PAtr.CounterSameCards=0;
		PAtr.MiddleCardCounter=1;
		PAtr.ZeroAffect=false;
		PAtr.HaveKoz=false;
		PAtr.HaveSameCard=false;
		PAtr.MainPlayerHaveKoz=false;
		PAtr.MainPlayerHaveSameCard=false;
		PAtr.MainHaveBiggerCard=false;
		// -1 marks that no seat owns the bid until FinishIhaleProcess sets it.
		IhaleOwner=-1;
	}
	public void ResetSmallTextandIcons(){
		WIN_Player_A.text = " ";
		WIN_Player_B.text = " ";
		WIN_Player_C.text = " ";
		IHALE_Player_MAIN.text = " ";
		IHALE_Player_A.text = " ";
		IHALE_Player_B.text = " ";
		IHALE_Player_C.text = " ";
		CURRENT_Player_MAIN.text = " ";
		CURRENT_Player_A.text = " ";
		CURRENT_Player_B.text = " ";
		CURRENT_Player_C.text = " ";
	}





}
