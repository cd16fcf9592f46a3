/*
 * Picks and plays a card for the seat named by PA.TurnOfPlayer; for seat 0 it only records whether
 * the main player can follow suit, holds trump or can beat BiggestCardInGame. For seats 1 to 3,
 * SetSameCards copies the seat's same-suit cards, or else its trumps, or else every held card,
 * into PA's scratch arrays. It then pads those arrays with zeros, picks a card, tweens its face to
 * the seat's end position, clears the arrays and advances the turn through PA.WhoseTurn.
 * CounterSameCards and CounterTypeArray are cursors shared between these steps, so each step
 * depends on where the previous one left them. A card's suit is its value divided by 100, compared
 * with PA.ValueofFirstCard / 100.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class BatakPlayersAttributes : MonoBehaviour {
    public BatakPlayerActions PA;
    public BatakSingCardControler SCC;
    public BatakAIPlayers AIP;

    public Transform EndPositionA;
    public Transform EndPositionB;
    public Transform EndPositionC;

    /// <summary>
    /// CounterSameCards walks the 13 hand slots, and CounterTypeArray is the next free slot in
    /// whichever scratch array is being filled.
    /// </summary>
    public int CounterSameCards;
    public int CounterKozCards;
    public int CounterTypeArray;
    public int MiddleCardCounter;
    public int time;
    public int cardtype;

    public int WhichPlayerIAm;
    /// <summary>
    /// Highest card value on the table this trick. PickBiggerCard plays the first card above it and
    /// raises it to that card's value.
    /// </summary>
    public int BiggestCardInGame;

    public AudioSource audio;

    public bool ZeroAffect;
    public bool HaveKoz;
    public bool HaveSameCard;
    /// <summary>
    /// In this class these main-player flags are set to true by the checks and cleared only in
    /// Start.
    /// </summary>
    public bool MainPlayerHaveKoz;
    public bool MainPlayerHaveSameCard;
    public bool MainHaveBiggerCard;
    /// <summary>
    /// These are passed by value into SetSameCards, so assigning HaveBigCard inside PickBiggerCard
    /// changes only the local copy.
    /// </summary>
    public bool A_HaveBiggerCard;
    public bool B_HaveBiggerCard;
    public bool C_HaveBiggerCard;

    void Start(){
        CounterTypeArray = 0;
        CounterSameCards = 0;
        ZeroAffect = false;
        HaveKoz = false;
        HaveSameCard = false;
        MainPlayerHaveKoz = false;
        MainPlayerHaveSameCard = false;
        MainHaveBiggerCard = false;
    }

    void Update() {
    }

    //NPC OYNAR
    public void PlayComputer() {
        // Each NPC seat passes its own hand, scratch arrays, end position and seat number 1 to 3.
        // A TurnOfPlayer outside 0 to 3 does nothing.
        if (PA.TurnOfPlayer == 1){ // sandağdaki
            SetSameCards(SCC.PlayerAValueofCards, SCC.PlayerAIndexCards, EndPositionA,
                PA.A_ValuOfMiddleCards, PA.A_INDEX_ValuOfMiddleCards,
                PA.A_KOZValuOfMiddleCards, PA.A_KOZINDEX_ValuOfMiddleCards, 1, A_HaveBiggerCard);
        }
        else if (PA.TurnOfPlayer == 2){ // karşıdaki
            SetSameCards(SCC.PlayerBValueofCards, SCC.PlayerBIndexCards, EndPositionB,
                PA.B_ValuOfMiddleCards, PA.B_INDEX_ValuOfMiddleCards,
                PA.B_KOZValuOfMiddleCards, PA.B_KOZINDEX_ValuOfMiddleCards, 2, B_HaveBiggerCard);
        }
        else if (PA.TurnOfPlayer == 3) { // soldaki
            SetSameCards(SCC.PlayerCValueofCards, SCC.PlayerCIndexCards, EndPositionC,
                PA.C_ValuOfMiddleCards, PA.C_INDEX_ValuOfMiddleCards,
                PA.C_KOZValuOfMiddleCards, PA.C_KOZINDEX_ValuOfMiddleCards, 3, C_HaveBiggerCard);
        }
        else if (PA.TurnOfPlayer == 0) // saginda bu bilgisayar
        {
            // Seat 0 plays no card here; only its flags are evaluated.
            StartCechingForPlayer1();
        }
    }

    public void StartCechingForPlayer1() {
        // Both cursors must be zeroed first, because SetSameTypeOfCardsMainPlayer scans from
        // CounterSameCards and would otherwise skip slots.
        CounterSameCards = 0 ;
        CounterTypeArray = 0;
        SetSameTypeOfCardsMainPlayer(SCC.MainPlayerValueofCards, SCC.MainPlayerIndexCards, PA.MP_ValuOfMiddleCards, PA.MP_INDEX_ValuOfMiddleCards);
        CheckConditionsForMainPlayer();
    }

    // 1. Başlangıç renk bakmaz
    // 2. hareke başlayacak rengi secer, ilk busaya bakar
    public void SetSameTypeOfCardsMainPlayer(int[] MainPlayerValue, int[] MainPlayerIndex, int[] TempSameCardsValue, int[] TempaSameCardsIndex) {
        CounterTypeArray = 0;
        cardtype = PA.ValueofFirstCard / 100; //  Oyuna ilk baslanan hamlede secilen kart hangi renk ise oyun o renk olarak devam edilir.
        // Packs same-suit values and indexes to the front of the temp arrays. With cardtype 3, a
        // value of 312 matches (312 / 100 = 3), while 1005 gives 10 and does not.
        while (CounterSameCards < 13)
        {
            int TypeOfThisCard = MainPlayerValue[CounterSameCards] / 100;
            if (TypeOfThisCard == cardtype)
            {
                TempSameCardsValue[CounterTypeArray] = MainPlayerValue[CounterSameCards];
                TempaSameCardsIndex[CounterTypeArray] = MainPlayerIndex[CounterSameCards];
                CounterTypeArray += 1;
                MainPlayerHaveSameCard = true;
            }
            CounterSameCards += 1;
        }
        // The match count is discarded here, and CounterSameCards is left at 13.
        CounterTypeArray = 0;
    }

    public void CheckConditionsForMainPlayer() //1. koz var mi 2.Daha büyük cardı var mı varsa hangisi
    {
        // DoesMainPlayerHaveBiggerCard reads MainPlayerHaveSameCard, so
        // SetSameTypeOfCardsMainPlayer must run before this.
        DoesMainPLayerHaveKoz(SCC.MainPlayerValueofCards);
        DoesMainPlayerHaveBiggerCard(PA.MP_ValuOfMiddleCards);
    }

    public void DoesMainPLayerHaveKoz(int[] KSetPlayerXValueofCards) {
        CounterKozCards = 0;
        while (CounterKozCards < 13){
            // Any value above 2000 counts as a trump. Setting the counter to 14 ends the scan at
            // the first trump found.
            if (KSetPlayerXValueofCards[CounterKozCards] > 2000){
                MainPlayerHaveKoz = true;
                CounterKozCards = 14;
            }
            CounterKozCards += 1;
        }
        CounterKozCards = 0;
    }

    public void DoesMainPlayerHaveBiggerCard(int[] TypeOfCards) {
        int z = 0;
        // The comparison runs only when the main player can follow suit. The first value above
        // BiggestCardInGame sets the flag, and z = 14 ends the scan.
        if (MainPlayerHaveSameCard){
            while (z < 13){
                if (TypeOfCards[z] > BiggestCardInGame){
                    MainHaveBiggerCard = true;
                    z = 14;
                }
                z += 1;
            }
        }
    }

    // NPC'lerin karar vereceği fonsiyonlar
    public void SetSameCards(int[] PlayerXValueofCards, int[] PlayerXIndexCards, Transform EndPosition, int[] TypeOfCards,
        int[] TypeOfIndex, int[] KOZTypeOfKOZCards, int[] KOZTypeOfIndex, int WHOAMI, bool HaveBiggerCard)
    {
        // cardtype must be set before SetSameTypeOfCards, because FindSameTypeCards filters on it.
        cardtype = PA.ValueofFirstCard / 100;
        SetSameTypeOfCards(PlayerXValueofCards, PlayerXIndexCards, TypeOfCards, TypeOfIndex, KOZTypeOfKOZCards, KOZTypeOfIndex);
        // Zeros the slots from CounterTypeArray up to index 11, so PickBiggerCard's 13-slot scan
        // sees zeros after the gathered cards.
        SetZeroToARRAY(TypeOfCards, TypeOfIndex);
        PickBiggerCard(WHOAMI, TypeOfIndex, EndPosition, TypeOfCards, HaveBiggerCard, KOZTypeOfKOZCards, KOZTypeOfIndex);
        // Both scratch arrays are cleared and both cursors zeroed before MoveNextTurnControl hands
        // the turn on through PA.WhoseTurn.
        ResetOurArray(TypeOfCards, TypeOfIndex);
        ResetOurArray(KOZTypeOfKOZCards, KOZTypeOfIndex);
        MoveNextTurnControl();
    }

    public void SetSameTypeOfCards(int[] SetPlayerXValueofCards,int[] SetPlayerXIndexCards,int[] SetTypeOfCards,
        int[] SetTypeOfIndex,int[] KOZSetTypeOfCards, int[] KOZSetTypeOfIndex) {
        // Only the hand cursor is reset here. CounterTypeArray starts from wherever ResetOurArray
        // or ResetAllVariables left it.
        CounterSameCards = 0;
        FindSameTypeCards(SetPlayerXIndexCards, SetPlayerXValueofCards, SetTypeOfCards, SetTypeOfIndex);
        // Each fallback checks the flags set by the step before it: trumps are gathered only when
        // there are no suit cards, and the whole hand only when there is neither.
        FindKozInTheArray(SetPlayerXIndexCards, SetPlayerXValueofCards, KOZSetTypeOfIndex, KOZSetTypeOfCards);
        FindRestOfArray(SetPlayerXIndexCards, SetPlayerXValueofCards, SetTypeOfIndex, SetTypeOfCards);        
    }

    public void FindSameTypeCards(int[] FSetPlayerXIndexCards, int[] FSetPlayerXValueofCards, int[] FSetTypeOfCards, int[] FSetTypeOfIndex){
        while (CounterSameCards < 13) {
            int TypeOfThisCard = FSetPlayerXValueofCards[CounterSameCards] / 100;  //tipini buluyoruz
            if (TypeOfThisCard == cardtype) {
                FSetTypeOfCards[CounterTypeArray] = FSetPlayerXValueofCards[CounterSameCards]; //o kartı temp arraye atıyor
                FSetTypeOfIndex[CounterTypeArray] = FSetPlayerXIndexCards[CounterSameCards];
                CounterTypeArray += 1;
                // HaveSameCard stays true until MoveNextTurnControl clears it.
                HaveSameCard = true;
            }
            CounterSameCards += 1;
        }
    }

    public void FindKozInTheArray(int[] KSetPlayerXIndexCards, int[] KSetPlayerXValueofCards, int[] KSetTypeOfIndex, int[] KSetTypeOfCards) {
        // Trumps go into the separate koz arrays. With no suit cards found, CounterTypeArray is
        // still 0, so the trumps pack from slot 0.
        if (HaveSameCard == false){
            CounterSameCards = 0;
            while (CounterSameCards < 13){
                if (KSetPlayerXValueofCards[CounterSameCards] > 2000){
                    KSetTypeOfCards[CounterTypeArray] = KSetPlayerXValueofCards[CounterSameCards]; //o kartı temp arraye atıyor
                    KSetTypeOfIndex[CounterTypeArray] = KSetPlayerXIndexCards[CounterSameCards];
                    CounterTypeArray += 1;
                    HaveKoz = true;
                }
                CounterSameCards += 1;
            }
        }
    }

    public void FindRestOfArray(int[] RSetPlayerXIndexCards, int[] RSetPlayerXValueofCards, int[] RSetTypeOfIndex, int[] RSetTypeOfCards) {
        if (HaveKoz == false)
        {
            // Runs only with neither suit nor trump; a slot counts as held when its value is above
            // zero and its index is a face (0 included).
            if (HaveSameCard == false) {
                CounterSameCards = 0;
                while (CounterSameCards < 13) {
                    int Rest = RSetPlayerXValueofCards[CounterSameCards];
                    int RestIndex = RSetPlayerXIndexCards[CounterSameCards];
                    if (Rest > 0 && RestIndex >= 0){
                        RSetTypeOfCards[CounterTypeArray] = RSetPlayerXValueofCards[CounterSameCards]; //o kartı temp arraye atıyor
                        RSetTypeOfIndex[CounterTypeArray] = RSetPlayerXIndexCards[CounterSameCards];
                        CounterTypeArray += 1;
                    }
                    CounterSameCards += 1;
                }
                // Reorders the packed list so that slot 0 holds the lowest-ranked card.
                FIndSmallest(RSetTypeOfCards, RSetTypeOfIndex);
            }
        }
    }

    public void FIndSmallest(int[] SetTypeOfCards,int[] SetTypeOfIndex) {
        int SmallCounter = 1;
        // Rank is (index + 1) % 13, so index 4 gives 5, index 12 gives 0 and index 0 gives 1. For
        // indexes 7, 3 and 10 the ranks are 8, 4 and 11, and index 3 ends in slot 0.
        int min = (SetTypeOfIndex[0] + 1) % 13;

        // FindRestOfArray leaves CounterSameCards at 13, so every slot is scanned. Zeroed slots
        // have index 0, which gives rank 1 and is never accepted.
        while (SmallCounter < CounterSameCards) {
            int rank = (SetTypeOfIndex[SmallCounter] + 1) % 13;

            // Ranks 0 and 1 are never taken as a new minimum, so slot 0 keeps such a card only if
            // it started there. Each accepted card is swapped into slot 0.
            if (rank < min && rank > 1) {
                int tempcc = SetTypeOfCards[SmallCounter];
                SetTypeOfCards[SmallCounter] = SetTypeOfCards[0];
                SetTypeOfCards[0] = tempcc;
                int tempci = SetTypeOfIndex[SmallCounter];
                SetTypeOfIndex[SmallCounter] = SetTypeOfIndex[0];
                SetTypeOfIndex[0] = tempci;
                min = rank;
            }
            SmallCounter += 1;
        }
    }

    public void SetZeroToARRAY(int[] RestTypeOfCards, int[] RestTypeOfIndex) {
        while (CounterTypeArray < 12){
            RestTypeOfCards[CounterTypeArray] = 0;
            RestTypeOfIndex[CounterTypeArray] = 0;
            CounterTypeArray += 1;
            CounterSameCards += 1;
        }
    }

    public void PickBiggerCard(int PICKWHOAMI, int[] TypeOfIndex,Transform EndPosition,int[] TypeOfCards
        ,bool HaveBigCard,int[] KOZValueCards,int[] KOZIndexCards){
        int a = 0;
        // Preference order is suit cards, then trumps, then anything. The first card in slot order
        // above BiggestCardInGame is played, not the highest one: with BiggestCardInGame 305 and
        // suit cards 308 and 312, 308 is played and becomes the new maximum.
        if (HaveSameCard == true){
            while (a < 13){
                if (TypeOfCards[a] > BiggestCardInGame){
                    BiggestCardInGame = TypeOfCards[a];
                    PA.MiddleCardsVALUE[PICKWHOAMI] = TypeOfCards[a];        //ORTA
                    PA.MiddleCardsINDEX[PICKWHOAMI] = TypeOfIndex[a];        //ORTA
                    HaveBigCard = true;
                    MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE,PICKWHOAMI,false);
                    PA.ArrayZeroAffect[PICKWHOAMI] = 1;
                    // Setting a = 13 stops the scan after the first playable card.
                    a = 13;
                }
                a += 1;
            }
            // When nothing beats the table, slot 0 is played. HaveBigCard starts as the value the
            // caller passed in.
            if (HaveBigCard == false){
                PA.MiddleCardsVALUE[PICKWHOAMI] = TypeOfCards[0];       //ORTA
                PA.MiddleCardsINDEX[PICKWHOAMI] = TypeOfIndex[0];       //ORTA
                PA.ArrayZeroAffect[PICKWHOAMI] = 1;
                MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);
            }
        }
        else if (HaveKoz == true){
            while (a < 13)
            {
                if (KOZValueCards[a] > BiggestCardInGame){
                    BiggestCardInGame = KOZValueCards[a];
                    PA.MiddleCardsVALUE[PICKWHOAMI] = KOZValueCards[a];        //ORTA
                    PA.MiddleCardsINDEX[PICKWHOAMI] = KOZIndexCards[a];        //ORTA
                    HaveBigCard = true;
                    MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE,PICKWHOAMI,false);
                    PA.ArrayZeroAffect[PICKWHOAMI] = 1;
                    a = 13;
                }
                a += 1;
            }
            if (HaveBigCard == false){
                PA.MiddleCardsVALUE[PICKWHOAMI] = KOZValueCards[0];        //ORTA
                PA.MiddleCardsINDEX[PICKWHOAMI] = KOZIndexCards[0];        //ORTA
                MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);
                PA.ArrayZeroAffect[PICKWHOAMI] = 1;
            }
        }
        else if (HaveSameCard == false && HaveKoz == false){
            // With neither suit nor trump, slot 0's value is overwritten with 1 before it is
            // recorded. The index is still the card FIndSmallest moved to slot 0.
            TypeOfCards[0] = 1;
            PA.MiddleCardsVALUE[PICKWHOAMI] = TypeOfCards[0];                  //ORTA
            PA.MiddleCardsINDEX[PICKWHOAMI] = TypeOfIndex[0];                  //ORTA
            MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, PICKWHOAMI, false);
            PA.ArrayZeroAffect[PICKWHOAMI] = 1;
        }
        // Every branch records the played card in AIP.EnteredCards, keyed by its face index.
        AIP.EnteredCards[PA.MiddleCardsINDEX[PICKWHOAMI]] = PA.MiddleCardsVALUE[PICKWHOAMI];
    }

    public void MoveTheCardMiddle(int[] MoveTypeOfIndex, Transform MoveEndPosition, int[] MoveValueOfCards, int INDEX,bool IsfirstCard) {
        // DOMove starts a 0.8 s tween and returns at once, so SetSameCards goes on to reset the
        // arrays and advance the turn while the card is still moving.
        StartCoroutine(WaitForWhile(MoveTypeOfIndex, MoveEndPosition, MoveValueOfCards, INDEX, IsfirstCard));
    }
    IEnumerator WaitForWhile(int[] MoveTypeOfIndex, Transform MoveEndPosition, int[] MoveValueOfCards, int INDEX, bool IsfirstCard){
        // WaitForWhile2 is started but not yielded on, so its 1.5 s wait does not delay this
        // coroutine.
        StartCoroutine(WaitForWhile2());
        MiddleCardCounter = INDEX;
        // The face is looked up by the index stored at this seat's slot of the middle-index array.
        SCC.Faces[MoveTypeOfIndex[MiddleCardCounter]].transform.DOMove(MoveEndPosition.transform.position, 0.8f);
        PA.ValuOfMiddleCards[MiddleCardCounter] = MoveValueOfCards[INDEX];
        audio.Play();
        // Greys every renderer under the card face. Every call in this class passes false.
        if (IsfirstCard)
        {
            foreach (Renderer R in SCC.Faces[MoveTypeOfIndex[MiddleCardCounter]].transform.GetComponentsInChildren<Renderer>())// Sets variable R to all Renderer Scripts
            {
                R.material.color = Color.grey;
            }
        }
        // This wait comes after all the work, so it delays nothing.
        yield return new WaitForSeconds(0.5f);
    }

    IEnumerator WaitForWhile2() {
        yield return new WaitForSeconds(1.5f);
    }

    public void MoveNextTurnControl(){
        // Clears the per-turn flags so the next seat's search starts fresh. TurnOfPlayer is only
        // incremented here, with no wrap.
        ZeroAffect = false;
        HaveKoz = false;
        HaveSameCard = false;
        PA.TurnOfPlayer += 1;
        PA.CountsPlayersTurn += 1;
        PA.WhoseTurn();
    }

    public void ResetOurArray(int[] XTypeOfCards, int[] XTypeOfIndex)
    {
        // Clears all 13 slots, unlike SetZeroToARRAY, which stops before slot 12, and zeroes both
        // cursors.
        for (int z = 0; z < 13; z++)
        {
            XTypeOfCards[z] = 0;
            XTypeOfIndex[z] = 0;
        }
        CounterSameCards = 0;
        CounterTypeArray = 0;
    }

    public void ResetAllVariables()
    {
        cardtype = 0;
        CounterTypeArray = 0;
        CounterSameCards = 0;
        // WaitForWhile overwrites MiddleCardCounter with the seat number on every move.
        MiddleCardCounter = 1;
        ZeroAffect = false;
        HaveKoz = false;
        HaveSameCard = false;
    }
}
