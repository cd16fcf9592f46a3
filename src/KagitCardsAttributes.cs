/*
 * Decides whether the main player may play a clicked card and, if so, plays it. A click counts
 * only on seat 0's turn while PAT.canMainPlayerPlay is set. The card's type is Value / 100, and it
 * is compared with the trick's first card. PAT flags then decide whether the player must follow
 * the led type or play higher, and a refused card gets a warning message instead.
 * ActionsForFollowUp animates an accepted card to EndPosition, records it in PA's middle arrays,
 * clears the main player's PAT state and passes the turn on through PA.WhoseTurn.
 */
using DG.Tweening;
using UnityEngine;

public class KagitCardsAttributes : MonoBehaviour
{
    public KagitPlayerActions PA;
    public KagitPlayersAttributes PAT;
    public WarningMessages WM;

    public int Value;
    public int WhichCardInArray;
    public int CardtypeOfFirstCard;
    public int TypeOfThisCard;

    public string WhoseCard;

    public AudioSource audio;

    public bool NoException;

    public Transform StartPosition;
    public Transform EndPosition;


    // Use this for initialization
    void Start ()
    {
        NoException = true;
    }

    private void OnMouseDown()
    {
        if (PA.TurnOfPlayer == 0 && PAT.canMainPlayerPlay)
        {
            // A ValueofFirstCard of 0 means no card has been led yet, so this card leads and also
            // becomes the biggest card so far.
            if (PA.ValueofFirstCard == 0)
            {
                PA.ValueofFirstCard = Value;
                PAT.BiggestCardInGame = Value;
                ActionsForFollowUp();
            }
            else if (PA.ValueofFirstCard > 0)
            {
                // Integer division by 100 gives the card's type. For example, 305 and 312 both
                // give 3 and count as the same type, while 2105 gives 21.
                CardtypeOfFirstCard = PA.ValueofFirstCard / 100;
                TypeOfThisCard = Value / 100;
                if (CardtypeOfFirstCard == TypeOfThisCard)
                {
                    if (PAT.MainHaveBiggerCard == true)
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
                    else if (PAT.MainHaveBiggerCard == false)
                    {
                        ActionsForFollowUp();
                    }
                }
                else if (Value > 2000)
                {
                    // This branch handles a card of another type above 2000. It may be played only
                    // when the player holds none of the led type, and it must reach
                    // BiggestCardInGame if PAT says a bigger card is held.
                    if (PAT.MainPlayerHaveSameCard == false)
                    {
                        if (Value >= PAT.BiggestCardInGame)
                        {
                            PAT.BiggestCardInGame = Value;
                            ActionsForFollowUp();
                        }
                        else if (Value < PAT.BiggestCardInGame)
                        {
                            if (PAT.MainHaveBiggerCard == true)
                            {
                                WM.WriteMessage("YUKSELTME MECBURI");
                            }
                            else if (PAT.MainHaveBiggerCard == false)
                            {
                                ActionsForFollowUp();
                            }
                        }
                    }
                    else if (PAT.MainPlayerHaveSameCard == true)
                    {
                        WM.WriteMessage("ILK DUSEN KAGITTAN ATTIN");
                    }
                }
                else if (PAT.MainPlayerHaveKoz == false)
                {
                    // This branch handles another type at or below 2000 while PAT reports no Koz
                    // held. If none of the led type is held either, the card is stored and then
                    // zeroed by SetZeroAffectMainPlayer, so it counts as 0 in FindWinner;
                    // NoException=false stops ActionsForFollowUp from writing the real value back.
                    // If Koz is held, such a card matches no branch and the click does nothing.
                    if (PAT.MainPlayerHaveSameCard == false)
                    {
                        PA.MiddleCardsVALUE[0] = Value;
                        PA.SetZeroAffectMainPlayer();
                        NoException = false;
                        ActionsForFollowUp();
                    }
                    else if (PAT.MainPlayerHaveSameCard == true)
                    {
                        WM.WriteMessage("ILK DUSEN KAGITTAN ATTIN");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Order matters here. SetVariablesOfCards writes MiddleCardsVALUE[0] before
    /// PA.SetIndexDorMainPlayer looks up its index from it. CountsPlayersTurn is raised before
    /// WhoseTurn uses it to pick the next seat or close the trick, and WhoseTurn overwrites the
    /// TurnOfPlayer increment.
    /// </summary>
    public void ActionsForFollowUp ()
    {
        // Cleared first, so OnMouseDown refuses further clicks while this card moves.
        PAT.canMainPlayerPlay = false;
        transform.DOMove(EndPosition.transform.position, 0.75f, false);
        audio.Play();
        PA.TurnOfPlayer += 1;
        if (NoException == true)
        {
            SetVariablesOfCards();
            PA.SetIndexDorMainPlayer();
        }

        ResetVariables();
        PA.CountsPlayersTurn += 1;
        PA.WhoseTurn();
    }

    /// <summary>
    /// Clears the main player's decision flags and counters and sets NoException back to true, so
    /// the next click starts from the defaults. The MP middle-card arrays are handed to
    /// PAT.SetZeroToARRAY.
    /// </summary>
    public void ResetVariables ()
    {
        // MAIN PLAYER
        PAT.MainPlayerHaveKoz = false;
        PAT.MainPlayerHaveSameCard = false;
        PAT.MainHaveBiggerCard = false;
        NoException = true;
        PAT.CounterTypeArray = 0;
        PAT.CounterSameCards = 0;
        PAT.SetZeroToARRAY(PA.MP_ValuOfMiddleCards, PA.MP_INDEX_ValuOfMiddleCards);
        PAT.ResetAllVariables();
    }

    public void SetVariablesOfCards ()
    {
        PA.ValuOfMiddleCards[0] = Value;
        PA.MiddleCardsVALUE[0] = Value;
    }
}
