/*
 * Handles a click on one of the human seat's cards during play. The card is accepted only when
 * PA.TurnOfPlayer is 0 and the move passes the follow and raise rules held in PAT's flags. An
 * accepted card tweens to EndPosition, plays its sound and writes its Value into PA's middle
 * arrays. It then clears PAT's per-turn state and calls PA.WhoseTurn. A refused move only sends a
 * message through WM.
 */
using DG.Tweening;
using UnityEngine;

public class CardsAttributes : MonoBehaviour
{
    #region Variables
    public PlayerActions PA;
    public PlayersAttributes PAT;
    public WarningMessages WM;
    public SingCardControler SCC;
    public int Value;
    public int WhichCardInArray;
    public int CardtypeOfFirstCard;
    public int TypeOfThisCard;
    public string WhoseCard;
    public AudioSource audio;
    public bool NoException;
    public Transform StartPosition;
    public Transform EndPosition;
    public bool AllKoz = false;


    #endregion Variables

    void Start()
    {
        NoException = true;
    }

    #region Mouse Click Functions
    //DRAG AND DEROP
    private void OnMouseDown()
    {
        // ActionsForFollowUp raises TurnOfPlayer, which closes this gate, so further clicks in the
        // same turn are ignored.
        if (PA.TurnOfPlayer == 0)
        {
            // ValueofFirstCard 0 means no card has been led yet. A Value of exactly 2000 matches
            // neither branch below, so the click does nothing.
            if (PA.ValueofFirstCard == 0)
            {
                if (Value < 2000)
                {
                    PA.ValueofFirstCard = Value;
                    PAT.BiggestCardInGame = Value;
                    ActionsForFollowUp();

                }
                else if (Value > 2000)
                {
                    if (PA.KozCan || SCC.IsCardsMainPlayerKoz())
                    {
                        PA.ValueofFirstCard = Value;
                        PAT.BiggestCardInGame = Value;
                        ActionsForFollowUp();
                    }
                    else
                    {
                        WM.WriteMessage("KOZ DAHA DUSMEDI.");
                    }

                }

            }
            else if (PA.ValueofFirstCard > 0)
            {
                // Integer division by 100 gives the group, so 1107 and 1112 both give 11. Cards
                // that share the led group take the first branch, even when both are above 2000.
                CardtypeOfFirstCard = PA.ValueofFirstCard / 100;
                TypeOfThisCard = Value / 100;

                if (CardtypeOfFirstCard == TypeOfThisCard)// NORMAL KART SATIRIYSA
                {
                    if (PAT.MainHaveBiggerCard)
                    {
                        if (Value >= PAT.BiggestCardInGame)
                        {
                            PAT.BiggestCardInGame = Value;
                            ActionsForFollowUp();
                        }
                        else if (Value < PAT.BiggestCardInGame)
                        {
                            WM.WriteMessage("YUKSELTME MECBURI");

                        }
                    }
                    else if (!PAT.MainHaveBiggerCard)
                    {
                        ActionsForFollowUp();
                    }
                }
                else if (Value > 2000)//KOZ geldiyse
                {
                    // A card above 2000 is refused while the player still holds the led group.
                    // Otherwise it must reach BiggestCardInGame, unless PAT reports that the
                    // player has no bigger card.
                    if (!PAT.MainPlayerHaveSameCard)
                    {
                        if (Value >= PAT.BiggestCardInGame)
                        {
                            PAT.BiggestCardInGame = Value;
                            ActionsForFollowUp();
                        }
                        else if (Value < PAT.BiggestCardInGame)
                        {

                            if (PAT.MainHaveBiggerCard)
                            {
                                WM.WriteMessage("YUKSELTME MECBURI");
                            }
                            else if (!PAT.MainHaveBiggerCard)
                            {
                                ActionsForFollowUp();
                            }
                        }
                    }
                    else if (PAT.MainPlayerHaveSameCard)
                    {
                        WM.WriteMessage("ILK DUSEN KAGITTAN ATTIN");
                    }
                }
                else if (!PAT.MainPlayerHaveKoz)//Eger Kozu Yoksa
                {
                    // With neither the led group nor a card above 2000 in hand, any card may go.
                    // NoException false makes ActionsForFollowUp skip SetVariablesOfCards and
                    // SetIndexDorMainPlayer, since MiddleCardsVALUE[0] is written here. A card of
                    // another group while MainPlayerHaveKoz is true matches no branch, so that
                    // click does nothing.
                    if (!PAT.MainPlayerHaveSameCard)
                    {
                        PA.MiddleCardsVALUE[0] = Value;
                        PA.SetZeroAffectMainPlayer();
                        NoException = false;
                        ActionsForFollowUp();

                    }
                    else if (PAT.MainPlayerHaveSameCard)
                    {
                        WM.WriteMessage("ILK DUSEN KAGITTAN ATTIN");
                    }
                }
            }

        }

    }
    #endregion Mouse Click Functions
    //Aksiyonu Takip Eden Islemler.
    public void ActionsForFollowUp()
    {

        // DOMove returns at once, and the card keeps moving for 0.75 s while the turn is already
        // handed on below.
        transform.DOMove(EndPosition.transform.position, 0.75f);
        audio.Play();
        PA.TurnOfPlayer++;
        if (NoException)
        {
            SetVariablesOfCards();
            PA.SetIndexDorMainPlayer();
        }

        ResetVariables();
        PA.CountsPlayersTurn++;
        PA.WhoseTurn();

    }

    /// <summary>
    /// Runs after the Value is stored. It clears PAT's per-turn flags and counters and sets
    /// NoException back to true, so none of this turn's state carries into the next one.
    /// </summary>
    public void ResetVariables()
    {
        PAT.MainPlayerHaveKoz = false;
        PAT.MainPlayerHaveSameCard = false;
        PAT.MainHaveBiggerCard = false;
        NoException = true;
        PAT.CounterTypeArray = 0;
        PAT.CounterSameCards = 0;
        PAT.SetZeroToARRAY(PA.MP_ValuOfMiddleCards, PA.MP_INDEX_ValuOfMiddleCards);
        PAT.ResetAllVariables();


    }

    public void SetVariablesOfCards()
    {
        PA.ValuOfMiddleCards[0] = Value;
        PA.MiddleCardsVALUE[0] = Value;
    }

}
