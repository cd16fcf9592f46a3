/*
 * Handles a click on one of the main player's cards during a trick. It checks the card against the
 * led card and the flags in the shared players-attributes object, then either shows a warning or
 * plays the card. Playing moves the card to its end position and records its value in the trick
 * arrays of the player-actions object. It then clears the per-click flags and hands control back
 * to the turn logic, which asks the next seat to play or scores the trick. Clicks count only while
 * PA.TurnOfPlayer is 0, and playing a card moves it off 0.
 */
using UnityEngine;
using DG.Tweening;

public class BatakCardsAttributes : MonoBehaviour {
    public BatakPlayerActions PA;
    public BatakPlayersAttributes PAT;
    public WarningMessages WM;
    public BatakSingCardControler SCC;
    
    /// <summary>
    /// Value / 100 gives the group that cards are compared by, so 1102 and 1109 both give 11.
    /// </summary>
    public int Value, WhichCardInArray,CardtypeOfFirstCard, TypeOfThisCard;
    public string WhoseCard;
    
   

    public AudioSource audio;
    
    /// <summary>
    /// NoException is set false only on the path where the main player discards holding no card of
    /// the led group and no card above 2000. While it is false, the play step skips writing the
    /// value and looking up the index. The zeroed value and the index stored by
    /// SetZeroAffectMainPlayer therefore stay in the trick arrays.
    /// </summary>
    public bool NoException;

    public Transform StartPosition, EndPosition;
        

    // Use this for initialization
    void Start () {
        NoException = true;
    }


   void OnMouseDown(){
    
        if(PA.TurnOfPlayer == 0){
            // A first-card value of 0 means nothing has been led yet in this trick, so this click
            // leads. A value of exactly 2000 fits neither branch below and is ignored.
            if(PA.ValueofFirstCard == 0){
                if(Value < 2000){
                    PA.ValueofFirstCard = Value;
                    PAT.BiggestCardInGame = Value;
                    ActionsForFollowUp();                   
                }
                else if(Value > 2000){
                    if(PA.KozCan || SCC.IsCardsMainPlayerKoz()){
                    PA.ValueofFirstCard = Value;
                    PAT.BiggestCardInGame = Value;
                    ActionsForFollowUp();  
                    }else{
                        WM.WriteMessage("KOZ DAHA DUSMEDI.");
                    }                  
                }
              
            }else if(PA.ValueofFirstCard > 0){

                CardtypeOfFirstCard = PA.ValueofFirstCard / 100;
                TypeOfThisCard = Value / 100;

                if(CardtypeOfFirstCard == TypeOfThisCard){
                    if (PAT.MainHaveBiggerCard){
                        if(Value >= PAT.BiggestCardInGame){
                            PAT.BiggestCardInGame = Value;
                            ActionsForFollowUp();
                        }else if(Value < PAT.BiggestCardInGame){
                            WM.WriteMessage("YUKSELTME MECBURI");
                        }     
                    }else if(!PAT.MainHaveBiggerCard){
                        ActionsForFollowUp();
                    }               
                }else if(Value > 2000){
                    if(!PAT.MainPlayerHaveSameCard){
                        if(Value >= PAT.BiggestCardInGame){
                            PAT.BiggestCardInGame = Value;
                            ActionsForFollowUp();
                        }else if(Value < PAT.BiggestCardInGame){
                            if(PAT.MainHaveBiggerCard){
                                WM.WriteMessage("YUKSELTME MECBURI");
                            }else if(!PAT.MainHaveBiggerCard){
                                ActionsForFollowUp();
                            }
                        }
                    }else if(PAT.MainPlayerHaveSameCard){
                        WM.WriteMessage("ILK DUSEN KAGITTAN ATTIN");
                    }            
                    
                }else if(!PAT.MainPlayerHaveKoz){
                            if(!PAT.MainPlayerHaveSameCard){
                            PA.MiddleCardsVALUE[0] = Value;
                            PA.SetZeroAffectMainPlayer();
                            NoException = false;
                            ActionsForFollowUp();
                        }else if(PAT.MainPlayerHaveSameCard){
                            WM.WriteMessage("ILK DUSEN KAGITTAN ATTIN");
                        }               
                }

                
            }
            
            
        }
    
    }
    public void ActionsForFollowUp(){
        transform.DOMove(EndPosition.transform.position,0.75f);
        audio.Play();
        // WhoseTurn overwrites this value from CountsPlayersTurn while fewer than four cards are
        // down. The increment matters when the fourth card ends the trick, because FindWinner
        // leaves TurnOfPlayer nonzero and further clicks stay blocked until StartFirstCard.
        PA.TurnOfPlayer++;
        if(NoException){
            SetVariablesOfCards();
            PA.SetIndexDorMainPlayer();
        }
        
        // This runs after the NoException check, so the flag it restores to true has already been
        // read for this play.
        ResetVariables();
        PA.CountsPlayersTurn++;
        PA.WhoseTurn();
      
    }
    public void ResetVariables(){
        PAT.MainPlayerHaveKoz = false;
        PAT.MainPlayerHaveSameCard = false;
        PAT.MainHaveBiggerCard = false;
        NoException = true;
        PAT.CounterTypeArray = 0;
        PAT.CounterSameCards = 0;
        PAT.SetZeroToARRAY(PA.MP_ValuOfMiddleCards,PA.MP_INDEX_ValuOfMiddleCards);
        PAT.ResetAllVariables();
    }
    public void SetVariablesOfCards(){
        PA.ValuOfMiddleCards[0] = Value;
        PA.MiddleCardsVALUE[0]=Value;
    }

   

}
