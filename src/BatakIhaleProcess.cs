using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using DG.Tweening;

/// <summary>
/// Runs the bidding round: players bid in turn until all four have passed, and the last bidder
/// wins.
/// </summary>
public class BatakIhaleProcess : MonoBehaviour {
	public BatakSingCardControler SCC;
	public BatakAITargetScore AITS;
	public BatakAIihale AII;
	public BatakOyunTakip OT;
	public BatakPlayerActions PA;
	public Text Player_A_Text,Player_B_Text,Player_C_Text,Player_Main_Text;
	public string temp;
	public bool[] CanIhale = new bool[4];
	
	public int PlayTurn,IhaleWinner,Pass;
	public double[] IhaleRecords = new double[4];
	// Use this for initialization
	void Start () {
		PlayTurn = 5;		
		SetCanIhale();
		Pass = 0;
		IhaleWinner = 0;
		ClearTexts();
	}
    
	/***activate and reset ihale administrator variables***/
	public void SetCanIhale(){
		for(int i=0;i<4;i++){
			CanIhale[i]=true;
		}
	}

	public void WhoStartIhale(){
        OT.StartIhaleProcess = false;
        // PlayTurn 5 marks "no bidding yet", so the opener is found from the holder of card 1102.
        if(PlayTurn == 5){
          PlayTurn = CheckWhereIsSinek2();
        }
        // The default winner is the player before the opener, e.g. opener 0 gives winner 3.
        if(PlayTurn>0){
          IhaleWinner = PlayTurn -1;       
        }else if(PlayTurn == 0){
          IhaleWinner = 3;
        }
       
        ProcessTur(PlayTurn);       
	}

	/**IhaleProcess undergoes based on turn of plays**/
	public void ProcessTur(int Player){
		// Wraps the seat index into 0..3, e.g. 4 becomes 0 after the last computer player.
		Player %= 4;
        PlayTurn = Player;
		// Each player leaves the bidding once its bid is recorded; when all four have, bidding
		// ends.
		Pass = CountPass();

		if(Pass<4){			
			if(Player!=0){
                AskForIhaleComputer(Player);
			}else if(Player==0){
				AskForIhalePlayer();
			}		
		}else if(Pass>=4){			
			FinishIhaleProcess();
		}
	
	}

	/**count how many players already pass ihale game**/
	public int CountPass(){
		Pass = 0;
		for(int i=0;i<4;i++)
		{
			if(!CanIhale[i]){
				Pass++;
			}
		}
		return Pass;
	}

	/**computer plays send call methods **/
	public void AskForIhaleComputer(int Player){
		if(CanIhale[Player] == true){
			AII.SetVariables(Player);
		}else if(!CanIhale[Player]){
			Player++;
			PlayTurn=Player%4;
			ProcessTur(PlayTurn);
			
		}
	}

	/**write thoese computer players's IHALE score in the screen**/	
	public void OutPutOfIhaleComputer(double ITarget, int IPlayTr){
        if(ITarget < 2){
            ITarget = 2;
        }

		IhaleRecords[IPlayTr] = ITarget;
		PlayTurn = IPlayTr;
		CanIhale[IPlayTr]=false;
		IhaleWinner = IPlayTr;
		IhaleRecords[IPlayTr] = ITarget;
		temp = IhaleRecords[IPlayTr].ToString();
		StartCoroutine(IhaleNumber(IPlayTr));
	}

	/**access to player ihale increase and pass/yes section **/
	public void AskForIhalePlayer(){
		SCC.IsArtirma = true;
	}

	/**find which player has sinek 2 card**/
	public int  CheckWhereIsSinek2(){
		int Sinek2 = 1102;
		foreach(int i in SCC.PlayerAValueofCards){			
			if(i.Equals(Sinek2)){
				PlayTurn = 1;
			}
		}
		foreach(int i in SCC.PlayerBValueofCards){
			if(i.Equals(Sinek2)){
				PlayTurn = 2;
			}
		}
		foreach(int i in SCC.PlayerCValueofCards){
			if(i.Equals(Sinek2)){
				PlayTurn = 3;
			}
		}
		foreach(int i in SCC.MainPlayerValueofCards){
			if(i.Equals(Sinek2)){
				PlayTurn = 0;
			}
		}
        // If no hand holds 1102, seat 0 opens.
        if(PlayTurn == 5){
            PlayTurn = 0;
        }
		return PlayTurn;
	}

	/**set parameters after ihale game **/
	public void FinishIhaleProcess(){
		SCC.SetupNewValuesAfterSelection(26);
		OT.IhaleOwner = IhaleWinner;
		OT.FirstSarter = IhaleWinner;
		OT.StartIhaleProcess = false;		
		ResetVariablesIHP();
        SetNextStarter();
	}

	/// <summary>
	/// The first card is led by the seat after the final PlayTurn, wrapping 3 to 0.
	/// </summary>
	public void SetNextStarter(){		
		PlayTurn++;
		if(PlayTurn>3){
			PlayTurn = PlayTurn%4;
		}
        PA.StartFirstCard(PlayTurn); 
	}

    /***reset ihale administrator variables***/
	public void ResetVariablesIHP(){
		IhaleWinner = 0;
		Pass = 0;
		SetCanIhale();
	}

	public void MethodForIePlayer(){
        StartCoroutine(IhaleNumber(0));
	}


	/**IEnumerators for annoucing player ihale increase and pass values **/
	IEnumerator IhaleNumber(int Play){		
		yield return new WaitForSeconds(1.0f);
		if(Play==0){
			Player_Main_Text.text=temp;
		}else if(Play==1){
			Player_A_Text.text=temp;
		}else if(Play==2){
			Player_B_Text.text=temp;
		}else if(Play==3){
			Player_C_Text.text=temp;
		}
	    NextStepsAfterIEnumerators(Play + 1);
	}

	
	/**after IEnmurator call next ihale administrator processes**/
	public void NextStepsAfterIEnumerators(int NextPlayer){
		ProcessTur(NextPlayer);
	}


	/**reset all ihale admministration text component**/
	public void ClearTexts(){
		string NullText = " ";
		Player_A_Text.text=NullText;
		Player_B_Text.text=NullText;
		Player_C_Text.text=NullText;
        Player_Main_Text.text=NullText;
	}





}
