/*
 * Chooses and plays a card for computer seats 1 to 3, and works out follow-type and koz flags for
 * seat 0. Hands come from SCC and the chosen card goes into PA's middle-card arrays. A computer
 * turn runs SetSameCards. It fills scratch arrays with cards of the led type (value / 100), or
 * else with cards above 2000, or else with the whole hand with a low rank moved to slot 0.
 * PickBiggerCard then plays one card, the scratch arrays are zeroed and the turn advances.
 * CounterSameCards and CounterTypeArray are cursors shared across these steps, so each reset is
 * needed by a later step.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections.Generic;

public class KagitPlayersAttributes : MonoBehaviour 
{

	public KagitPlayerActions PA;
	public KagitSingCardControler SCC;
	public KagitAIPlayers AIP;
	public Transform EndPositionA,EndPositionB,EndPositionC;

	/// <summary>
	/// CounterSameCards walks the 13 hand slots, and CounterTypeArray is the next free slot in
	/// whichever scratch array is being filled; several methods start from the value the previous
	/// one left.
	/// </summary>
	public int CounterSameCards,CounterKozCards;
	/// <summary>
	/// cardtype is the led type, PA.ValueofFirstCard / 100 (2305 gives 23). BiggestCardInGame is
	/// only ever raised in this class, when a played card exceeds it.
	/// </summary>
	public int CounterTypeArray,MiddleCardCounter,time,cardtype,WhichPlayerIAm,BiggestCardInGame;

	/// <summary>
	/// HaveKoz and HaveSameCard are set true by the Find methods and cleared in
	/// MoveNextTurnControl; the MainPlayer flags are cleared in Start, and ResetAllVariables leaves
	/// them alone.
	/// </summary>
	public bool ZeroAffect,HaveKoz,HaveSameCard,canMainPlayerPlay,MainPlayerHaveKoz,MainPlayerHaveSameCard,MainHaveBiggerCard;

	/// <summary>
	/// These are passed by value into SetSameCards, so PickBiggerCard's assignments never reach
	/// these fields.
	/// </summary>
	public bool A_HaveBiggerCard,B_HaveBiggerCard,C_HaveBiggerCard;

	public AudioSource audio;

	// Use this for initialization
	void Start () 
	{
		
		CounterTypeArray                    = 0;
		CounterSameCards                    = 0;
		ZeroAffect                          = false;
		HaveKoz                             = false;
		HaveSameCard						= false;
		MainPlayerHaveKoz                   = false;
		MainPlayerHaveSameCard              = false;
		MainHaveBiggerCard                  = false;

		canMainPlayerPlay                   = true;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}


	/// <summary>
	/// Seats 1 to 3 pass their own hand, end position and scratch arrays, with the seat number as
	/// WHOAMI, which later indexes PA's middle-card arrays. Seat 0 only runs the main-player checks
	/// and does not advance the turn; any other value does nothing.
	/// </summary>
	public void PlayComputer()
	{
		Debug.Log(" BatakPlayerAttributes - PlayComputer calisiyor");

		if (PA.TurnOfPlayer == 1)
		{
		
			SetSameCards(SCC.PlayerAValueofCards, 
				         SCC.PlayerAIndexCards    , 
				         EndPositionA             , 
				         PA.A_ValuOfMiddleCards   , 
				         PA.A_INDEX_ValuOfMiddleCards, 
					 	 PA.A_KOZValuOfMiddleCards, 
						 PA.A_KOZINDEX_ValuOfMiddleCards, 
				         1                        , 
				         A_HaveBiggerCard);
		}
		else if (PA.TurnOfPlayer == 2)
		{
		
			SetSameCards(SCC.PlayerBValueofCards, 
				         SCC.PlayerBIndexCards, 
				         EndPositionB, 
				         PA.B_ValuOfMiddleCards, 
				         PA.B_INDEX_ValuOfMiddleCards, 
						 PA.B_KOZValuOfMiddleCards, 
						 PA.B_KOZINDEX_ValuOfMiddleCards, 
				         2, 
				         B_HaveBiggerCard);
		}
		else if (PA.TurnOfPlayer == 3)
		{
		
			SetSameCards(SCC.PlayerCValueofCards, 
				         SCC.PlayerCIndexCards, 
				         EndPositionC, 
				         PA.C_ValuOfMiddleCards, 
				         PA.C_INDEX_ValuOfMiddleCards, 
						 PA.C_KOZValuOfMiddleCards, 
						 PA.C_KOZINDEX_ValuOfMiddleCards, 
				         3, 
				         C_HaveBiggerCard);
		}
		else if (PA.TurnOfPlayer == 0)
		{

			StartCechingForPlayer1();
		}

	}
	

	public void StartCechingForPlayer1()
	{
		Debug.Log(" BatakPlayerAttributes - StartCechingForPlayer1 calisiyor");
	


		// SetSameTypeOfCardsMainPlayer loops while CounterSameCards < 13 without setting it, so
		// this reset is what makes it scan the whole hand.
		CounterSameCards = 0;
		CounterTypeArray = 0;

		SetSameTypeOfCardsMainPlayer(SCC.MainPlayerValueofCards, 
			                         SCC.MainPlayerIndexCards, 
			                         PA.MP_ValuOfMiddleCards, 
			                         PA.MP_INDEX_ValuOfMiddleCards);
		CheckConditionsForMainPlayer();
	}





	/// <summary>
	/// Packs the main player's cards of the led type into the two MP arrays from slot 0 in hand
	/// order, and sets MainPlayerHaveSameCard on any match. Slots past the matches keep their old
	/// contents, and CounterSameCards is left at 13.
	/// </summary>
	public void SetSameTypeOfCardsMainPlayer(int[] MainPlayerValue, int[] MainPlayerIndex, int[] TempSameCardsValue, int[] TempaSameCardsIndex)   
	{
		Debug.Log(" BatakPlayerAttributes - SetSameTypeOfCardsMainPlayer calisiyor");
		CounterTypeArray = 0;

		cardtype = PA.ValueofFirstCard / 100;
	

		while (CounterSameCards < 13)
		{
			int TypeOfThisCard = MainPlayerValue[CounterSameCards] / 100;

			if (TypeOfThisCard == cardtype)
			{
				TempSameCardsValue[CounterTypeArray] = MainPlayerValue[CounterSameCards];
				TempaSameCardsIndex[CounterTypeArray] = MainPlayerIndex[CounterSameCards];
				CounterTypeArray++;
				MainPlayerHaveSameCard = true;
			}
			CounterSameCards++;
		}

		CounterTypeArray = 0;
	}

	public void CheckConditionsForMainPlayer()
	{
		Debug.Log(" BatakPlayerAttributes - CheckConditionsForMainPlayer calisiyor");
		DoesMainPLayerHaveKoz(SCC.MainPlayerValueofCards);
		DoesMainPlayerHaveBiggerCard(PA.MP_ValuOfMiddleCards);
	}


	public void DoesMainPLayerHaveKoz(int[] KSetPlayerXValueofCards)
	{
		Debug.Log(" BatakPlayerAttributes - DoesMainPLayerHaveKoz calisiyor");
		CounterKozCards = 0;

		while (CounterKozCards < 13)
		{
			// Any value above 2000 counts as koz. Setting the counter to 14 ends the loop at the
			// first such card, and the counter goes back to 0 afterwards.
			if (KSetPlayerXValueofCards[CounterKozCards] > 2000)
			{
				MainPlayerHaveKoz = true;
				CounterKozCards = 14;
			}

			CounterKozCards++;
		}

		CounterKozCards = 0;
	}

	public void DoesMainPlayerHaveBiggerCard(int[] TypeOfCards)
	{ 
		Debug.Log(" BatakPlayerAttributes - DoesMainPlayerHaveBiggerCard calisiyor");
		int BiggerCounter = 0;

		if (MainPlayerHaveSameCard)
		{
		
			while(BiggerCounter < 13)
			{
				if (TypeOfCards[BiggerCounter] > BiggestCardInGame)
				{
					MainHaveBiggerCard = true;
					BiggerCounter = 14;
				}

				BiggerCounter++;
			}
		}
	
	}

	/// <summary>
	/// Runs one computer turn in a fixed order: collect candidates, clear unused same-type slots,
	/// play a card, zero both scratch sets, then advance. Zeroing must follow PickBiggerCard, which
	/// reads the arrays. It also returns CounterTypeArray to 0, which FindSameTypeCards relies on
	/// the next turn.
	/// </summary>
	public void SetSameCards(int[] PlayerXValueofCards, 
                             int[] PlayerXIndexCards,
                             Transform EndPosition, 
                             int[] TypeOfCards, 
                             int[] TypeOfIndex, 
							 int[] KOZTypeOfKOZCards, 
							 int[] KOZTypeOfIndex, 
                             int WHOAMI,
                             bool HaveBiggerCard)
	{
		Debug.Log(" BatakPlayerAttributes - SetSameCards calisiyor");

		cardtype = PA.ValueofFirstCard / 100;

		SetSameTypeOfCards(PlayerXValueofCards, 
			               PlayerXIndexCards, 
			               TypeOfCards, 
			               TypeOfIndex, 
						   KOZTypeOfKOZCards, 
						   KOZTypeOfIndex);

		SetZeroToARRAY(TypeOfCards, 
                       TypeOfIndex);

		PickBiggerCard(WHOAMI, 
                       TypeOfIndex,
                       EndPosition, 
                       TypeOfCards, 
                       HaveBiggerCard,
						KOZTypeOfKOZCards,
						KOZTypeOfIndex);


		ResetOurArray(TypeOfCards, TypeOfIndex);
		ResetOurArray(KOZTypeOfKOZCards, KOZTypeOfIndex);

		MoveNextTurnControl();

    }

	/// <summary>
	/// Candidates go by priority: led-type cards first; only if there are none, cards above 2000 go
	/// into the koz arrays; only if there are neither, every nonzero card. Each step tests flags
	/// set by the one before, so the call order matters.
	/// </summary>
	public void SetSameTypeOfCards(int[] SetPlayerXValueofCards, 
                                   int[] SetPlayerXIndexCards, 
								   int[] SetTypeOfCards, 
                                   int[] SetTypeOfIndex,
									int[] KOZSetTypeOfCards, 
									int[] KOZSetTypeOfIndex)
	{
		Debug.Log(" BatakPlayerAttributes - SetSameTypeOfCards calisiyor");

		CounterSameCards = 0;

		FindSameTypeCards(SetPlayerXIndexCards, 
                          SetPlayerXValueofCards, 
                          SetTypeOfCards, 
                          SetTypeOfIndex);

		FindKozInTheArray(SetPlayerXIndexCards, 
                          SetPlayerXValueofCards, 
                          KOZSetTypeOfIndex, 
                          KOZSetTypeOfCards);

		FindRestOfArray(SetPlayerXIndexCards, 
                        SetPlayerXValueofCards, 
                        SetTypeOfIndex, 
                        SetTypeOfCards);
	}

	/// <summary>
	/// Writes from CounterTypeArray onward without resetting it, so it must be 0 on entry.
	/// </summary>
	public void FindSameTypeCards(int[] FSetPlayerXIndexCards, int[] FSetPlayerXValueofCards, int[] FSetTypeOfCards, int[] FSetTypeOfIndex)
	{
		Debug.Log(" BatakPlayerAttributes - FindSameTypeCards calisiyor");

		while (CounterSameCards < 13)
		{

			int TypeOfThisCard = FSetPlayerXValueofCards[CounterSameCards] / 100;

			if (TypeOfThisCard == cardtype)
			{
				FSetTypeOfCards[CounterTypeArray] = FSetPlayerXValueofCards[CounterSameCards];
				FSetTypeOfIndex[CounterTypeArray] = FSetPlayerXIndexCards[CounterSameCards];
				CounterTypeArray++;
				HaveSameCard = true;
			}
			CounterSameCards++;
		}
	}

	public void FindKozInTheArray(int[] KSetPlayerXIndexCards, int[] KSetPlayerXValueofCards, int[] KSetTypeOfIndex, int[] KSetTypeOfCards)
	{
		Debug.Log(" BatakPlayerAttributes - FindKozInTheArray calisiyor");

		if (HaveSameCard != true)
		{

			// The scan restarts at slot 0 because FindSameTypeCards left CounterSameCards at 13.
			// CounterTypeArray is still at its entry value, since no same-type card was copied.
			CounterSameCards = 0;
			while (CounterSameCards < 13)
			{

				if (KSetPlayerXValueofCards[CounterSameCards] > 2000)
				{
					KSetTypeOfCards[CounterTypeArray] = KSetPlayerXValueofCards[CounterSameCards];
					KSetTypeOfIndex[CounterTypeArray] = KSetPlayerXIndexCards[CounterSameCards];
					CounterTypeArray++;
					HaveKoz = true;
				}

				CounterSameCards++;
			}
		}
	}

	/// <summary>
	/// With 5 nonzero cards and no led-type or koz card, the cards fill slots 0 to 4. FIndSmallest
	/// then moves a low-ranked card to slot 0, which PickBiggerCard plays.
	/// </summary>
	public void FindRestOfArray(int[] RSetPlayerXIndexCards, int[] RSetPlayerXValueofCards, int[] RSetTypeOfIndex, int[] RSetTypeOfCards)
	{
		Debug.Log(" BatakPlayerAttributes - FindRestOfArray calisiyor");

		if (HaveKoz == false)
		{
			if (HaveSameCard == false)
			{
				CounterSameCards = 0;
				while (CounterSameCards < 13)
				{

					int Rest = RSetPlayerXValueofCards[CounterSameCards];
					int RestIndex = RSetPlayerXIndexCards[CounterSameCards];

					// A value of zero marks an empty slot and is skipped; index 0 is a real face.
					if (Rest > 0 && RestIndex >= 0)
					{
						RSetTypeOfCards[CounterTypeArray] = RSetPlayerXValueofCards[CounterSameCards];
						RSetTypeOfIndex[CounterTypeArray] = RSetPlayerXIndexCards[CounterSameCards];
						CounterTypeArray++;
					}
					
					CounterSameCards++;
				}
				FIndSmallest(RSetTypeOfCards, RSetTypeOfIndex);
			}
		}
	
	}



    /// <summary>
    /// Ranks cards by (index + 1) % 13 and swaps a card into slot 0 when its rank is below the
    /// current minimum and above 1. Slot 0 sets the starting minimum. The scan runs to
    /// CounterSameCards, which is 13 here. Example: indices 5, 2, 12 give ranks 6, 3, 0. Slot 1 is
    /// swapped in (min becomes 3), and slot 2 is skipped because 0 is not above 1. Zeroed slots
    /// give rank 1 and are skipped.
    /// </summary>
    public void FIndSmallest(int[] SetTypeOfCards, int[] SetTypeOfIndex)
    {
		Debug.Log(" BatakPlayerAttributes - FIndSmallest calisiyor");

		int i = 1;
        int min = (SetTypeOfIndex[0] + 1) % 13;

        for (; i < CounterSameCards; i++)
        {
            int rank = (SetTypeOfIndex[i] + 1) % 13;

            if (rank < min && rank > 1)
            {
                int ValueTemp = SetTypeOfCards[i];
                SetTypeOfCards[i] = SetTypeOfCards[0];
                SetTypeOfCards[0] = ValueTemp;

                int SetTypeOfIndexTemp = SetTypeOfIndex[i];
                SetTypeOfIndex[i] = SetTypeOfIndex[0];
                SetTypeOfIndex[0] = SetTypeOfIndexTemp;
                min = rank;
            }
        }


    }

    /// <summary>
    /// Zeros slots from CounterTypeArray through slot 11. With 3 matches, slots 3 to 11 are cleared
    /// and the counter ends at 12; CounterSameCards advances by the same amount.
    /// </summary>
    public void SetZeroToARRAY(int[] RestTypeOfCards, int[] RestTypeOfIndex)
    {
		Debug.Log(" BatakPlayerAttributes - SetZeroToARRAY calisiyor");

		while (CounterTypeArray < 12)
        {
            RestTypeOfCards[CounterTypeArray] = 0;
            RestTypeOfIndex[CounterTypeArray] = 0;
            CounterTypeArray++;
            CounterSameCards++;
        }
    }



	/// <summary>
	/// Plays the first card, in slot order, that beats BiggestCardInGame and raises
	/// BiggestCardInGame to it; if none beats it, slot 0 is played. It uses the same-type set,
	/// otherwise the koz set. The card goes into PA.MiddleCardsVALUE/INDEX at the seat, and
	/// ArrayZeroAffect is set to 1. HaveBigCard is a local copy, so setting it only steers the
	/// fallback.
	/// </summary>
	public void PickBiggerCard(int PICKWHOAMI, int[] TypeOfIndex, Transform EndPosition, int[] TypeOfCards, bool HaveBigCard, int[] KOZValueCards, int[] KOZIndexCards)
    {
		Debug.Log(" BatakPlayerAttributes - PickBiggerCard calisiyor");

		int counter = 0;

        if (HaveSameCard)
        {

			for (; counter < 13; counter++)
            {
                if (TypeOfCards[counter] > BiggestCardInGame)
                {
                    BiggestCardInGame = TypeOfCards[counter];

                    PA.MiddleCardsVALUE[PICKWHOAMI] = TypeOfCards[counter];
                    PA.MiddleCardsINDEX[PICKWHOAMI] = TypeOfIndex[counter];
                    HaveBigCard = true;


					MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);

					PA.ArrayZeroAffect[PICKWHOAMI] = 1;

					counter = 13;
                }
            }

            if (!HaveBigCard)
            {
    
		
				PA.MiddleCardsVALUE[PICKWHOAMI] = TypeOfCards[0];
                PA.MiddleCardsINDEX[PICKWHOAMI] = TypeOfIndex[0];
                PA.ArrayZeroAffect[PICKWHOAMI] = 1;


                MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);

				
            }
        }
        else if (HaveKoz)
        {

			for (; counter < 13; counter++)
            {
                if (KOZValueCards[counter] > BiggestCardInGame)
                {
                    BiggestCardInGame = KOZValueCards[counter];

                    PA.MiddleCardsVALUE[PICKWHOAMI] = KOZValueCards[counter];
                    PA.MiddleCardsINDEX[PICKWHOAMI] = KOZIndexCards[counter];
                    HaveBigCard = true;

                    MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);
                    PA.ArrayZeroAffect[PICKWHOAMI] = 1;

					counter = 13;
                }
            }

            if (!HaveBigCard)
            {
                PA.MiddleCardsVALUE[PICKWHOAMI] = KOZValueCards[0];
                PA.MiddleCardsINDEX[PICKWHOAMI] = KOZIndexCards[0];


                MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);
                PA.ArrayZeroAffect[PICKWHOAMI] = 1;
            }
        }
        else if (!HaveSameCard && !HaveKoz)
        {
            // Slot 0 holds the card FIndSmallest moved there. Its value is overwritten with 1
            // before being recorded, while its index still names the card to move.
            TypeOfCards[0] = 1;

            PA.MiddleCardsVALUE[PICKWHOAMI] = TypeOfCards[0];
            PA.MiddleCardsINDEX[PICKWHOAMI] = TypeOfIndex[0];

            MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);

            PA.ArrayZeroAffect[PICKWHOAMI] = 1;
        }

        // Runs after whichever branch was taken, storing the recorded value in AIP.EnteredCards
        // under the card's index.
        AIP.EnteredCards[PA.MiddleCardsINDEX[PICKWHOAMI]] = PA.MiddleCardsVALUE[PICKWHOAMI];
    }

    /// <summary>
    /// Unity runs a started coroutine up to its first yield at once, so the tween, the middle value
    /// and the sound all happen before this call returns.
    /// </summary>
    public void MoveTheCardMiddle(int[] MoveTypeOfIndex, Transform MoveEndPosition, int[] MoveValueOfCards, int INDEX, bool IsfirstCard)
    {
		Debug.Log(" BatakPlayerAttributes - MoveTheCardMiddle calisiyor");
		StartCoroutine(WaitForWhile(MoveTypeOfIndex, MoveEndPosition, MoveValueOfCards, INDEX, IsfirstCard));
    }

	IEnumerator WaitForWhile(int[] MoveTypeOfIndex, Transform MoveEndPosition, int[] MoveValueOfCards, int INDEX, bool IsfirstCard)
    {
		Debug.Log(" BatakPlayerAttributes - IEnumerator WaitForWhile calisiyor");

		// Started without being yielded, so it runs alongside and nothing here waits for it.
		StartCoroutine(WaitForWhile2() );

        MiddleCardCounter = INDEX;

        // DOMove tweens the face at the chosen card index toward the seat's end position over 0.8
        // seconds, while PA.ValuOfMiddleCards is keyed by seat, not by card index.
        SCC.Faces[MoveTypeOfIndex[MiddleCardCounter]].transform.DOMove(MoveEndPosition.transform.position, 0.8f);
        PA.ValuOfMiddleCards[MiddleCardCounter] = MoveValueOfCards[INDEX];

        audio.Play();




        if (IsfirstCard)
        {
            foreach (Renderer R in SCC.Faces[MoveTypeOfIndex[MiddleCardCounter]].transform.GetComponentsInChildren<Renderer>())
            {
                R.material.color = Color.grey;
            }
        }
        yield return new WaitForSeconds(0.5F);
    }

	IEnumerator WaitForWhile2()
	{
		Debug.Log(" BatakPlayerAttributes - WaitForWhile2 calisiyor");

		yield return new WaitForSeconds(1.5F);
	}
	/// <summary>
	/// Clears the candidate flags, which the Find methods only ever set true, then bumps both turn
	/// counters and passes control to PA.WhoseTurn.
	/// </summary>
	public void MoveNextTurnControl()
	{
		Debug.Log(" BatakPlayerAttributes - MoveNextTurnControl calisiyor");
		ZeroAffect = false;
		HaveKoz = false;
		HaveSameCard = false;

		PA.TurnOfPlayer++;
		PA.CountsPlayersTurn++;
		PA.WhoseTurn();
	}

	/// <summary>
	/// Touches the first 13 slots, so both arrays need at least 13 entries.
	/// </summary>
	public void ResetOurArray(int[] XTypeOfCards, int[] XTypeOfIndex)
	{
		Debug.Log(" BatakPlayerAttributes - ResetOurArray calisiyor");

		for (int i = 0; i < 13; i++)
		{
			XTypeOfCards[i] = 0;
			XTypeOfIndex[i] = 0;
		}
		CounterSameCards = 0;
		CounterTypeArray = 0;
	
	}

	/// <summary>
	/// MiddleCardCounter becomes 1 here, and BiggestCardInGame is left unchanged.
	/// </summary>
	public void ResetAllVariables()
	{
		Debug.Log(" BatakPlayerAttributes - ResetAllVariables calisiyor");
		cardtype		= 0;
		CounterTypeArray = 0;

		CounterSameCards = 0;
		MiddleCardCounter = 1;
		ZeroAffect = false;
		HaveKoz = false;
		HaveSameCard = false;

		canMainPlayerPlay = true;
	}


}
