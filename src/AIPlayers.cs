/*
 * Chooses the card a computer player leads. PickFirstCard sorts the chosen player's 13 cards into
 * four suit groups. FindYourStrategy then decides which cards of each group are eligible, and
 * SendToPosibleCards appends those cards to PosibleCards. ChooseFirstCard draws at random from
 * that list, or from the full hand when the list is empty. The drawn card is written into the
 * PlayerActions middle-card arrays, recorded in EnteredCards and handed to PlayersAttributes to
 * move, and then PlayerActions.WhoseTurn takes over. Counters and arrays are fields that persist
 * between calls, so ResetAllVakues must run between picks.
 */
using UnityEngine;

public class AIPlayers : MonoBehaviour {
    //----- ONLY throw in Editor DONT EDIT
    public SingCardControler SCC;
    public PlayerActions PA;
    public PlayersAttributes PAT;
    public OyunTakip OT;

    //--------------NEEDED VARIABLES PLEASE DONT EDIT THEM --------------//
    public int CountTotalEl, SinekCounter, KaroCounter, KupaCounter, MacaCounter, BigSinek, BigKaro,
                 BigKupa, BigMaca, KozNumber, NonKozNumber, PossibleKozNumber, PossibleNonKozNumber, FlagCounter, TempStart;
    /// <summary>
    /// The Can flags start true and are passed to FindYourStrategy as the starting eligibility of
    /// each group.
    /// </summary>
    public bool CanSinek, CanKaro, CanKupa, CanMaca, CanPlay;
    /// <summary>
    /// Indexed by card index. ChooseFirstCard stores each led card's value at its index, and
    /// FindYourStrategy searches it for AceVal and KingVal. ResetAllVakues does not clear it.
    /// </summary>
    public int[] EnteredCards = new int[53]; //-----KURALLARI KONTROL ETMEK ICIN ORJINAL CARDLARIN GIRDIGI YER
    /// <summary>
    /// Only slots 0..12 are filled, because FlagCounter is capped at 12. A zero in slot 0 means the
    /// list is empty.
    /// </summary>
    public int[] PosibleCards = new int[53]; //----KURALLARI UYGULADIKTAN SONRA GIRILEBILINECEK KARTLARIN ARRAY
    public int[] PosibleCardsInd = new int[53]; //--POSIBLE ARRAYIN INDEXLERI BURADA SAKLANIYOR

    //----PLAYER CARD TIPINE GORE SAVE EDILDIGI YER KURALLAR BURDA BASLIYORRR
    public int[] A_SINEK = new int[13];
    public int[] A_KARO = new int[13];
    public int[] A_KUPA = new int[13];
    public int[] A_MACA = new int[13];
    public int[] A_SINEKINDEX = new int[13];
    public int[] A_KAROINDEX = new int[13];
    public int[] A_KUPAINDEX = new int[13];
    public int[] A_MACAINDEX = new int[13];

    /// <summary>
    /// Sets the same counters and flags as ResetAllVakues, but leaves the arrays alone.
    /// </summary>
    void Start() {
        CountTotalEl = 0; //-----------BURADAN
        SinekCounter = 0;
        KaroCounter = 0;
        KupaCounter = 0;
        MacaCounter = 0;
        FlagCounter = 0;
        CanSinek = true;
        CanKaro = true;
        CanKupa = true;
        CanMaca = true; //-- HAZIRLIK BITTI
    }

    /// <summary>
    /// WHO values 1, 2 and 3 select player A, B or C, and any other value does nothing. SaveCards
    /// must run first because ChooseFirstCard reads the PosibleCards list it builds.
    /// </summary>
    public void PickFirstCard(int WHO) {

        if (WHO == 1) {
            SaveCards(SCC.PlayerAValueofCards, SCC.PlayerAIndexCards, A_SINEK, A_KARO, A_KUPA, A_MACA, A_SINEKINDEX, A_KAROINDEX, A_KUPAINDEX, A_MACAINDEX, WHO);
            ChooseFirstCard(PosibleCards, PosibleCardsInd, WHO, SCC.APlayerGamePlace, SCC.PlayerAValueofCards, SCC.PlayerAIndexCards);
        }
        else if (WHO == 2) {
            SaveCards(SCC.PlayerBValueofCards, SCC.PlayerBIndexCards, A_SINEK, A_KARO, A_KUPA, A_MACA, A_SINEKINDEX, A_KAROINDEX, A_KUPAINDEX, A_MACAINDEX, WHO);
            ChooseFirstCard(PosibleCards, PosibleCardsInd, WHO, SCC.BPlayerGamePlace, SCC.PlayerBValueofCards, SCC.PlayerBIndexCards);
        }
        else if (WHO == 3) {
            SaveCards(SCC.PlayerCValueofCards, SCC.PlayerCIndexCards, A_SINEK, A_KARO, A_KUPA, A_MACA, A_SINEKINDEX, A_KAROINDEX, A_KUPAINDEX, A_MACAINDEX, WHO);
            ChooseFirstCard(PosibleCards, PosibleCardsInd, WHO, SCC.CPlayerGamePlace, SCC.PlayerCValueofCards, SCC.PlayerCIndexCards);
        }

    }

    public void ChooseFirstCard(int[] PlayerValue, int[] PlayerIndex, int WHOAMI, Transform EndPosition, int[] OrjPlayerValue, int[] OrjPlayerIndex) {

        // Random.Range with int bounds excludes the upper bound, so the draw is 0..12, one value
        // per hand slot.
        int IndexRandom = Random.Range(0, 13); //RANDOM BELIRLEDIGI DIZI INDEX

        // Koz means a value above 2000, and non-koz means a value strictly between 1000 and 2000.
        // The full-hand counts decide whether koz cards must be avoided, and the list counts
        // decide whether the list offers a non-koz card.
        KozNumber = CheckNumberOfKoz(OrjPlayerValue, KozNumber);
        NonKozNumber = CheckNumberOfNONKoz(OrjPlayerValue, NonKozNumber);

        PossibleKozNumber = CheckNumberOfKoz(PlayerValue, PossibleKozNumber);
        PossibleNonKozNumber = CheckNumberOfNONKoz(PlayerValue, PossibleNonKozNumber);


        // PosibleCards is filled from slot 0, so a nonzero first slot means the list holds at
        // least one card.
        if (PlayerValue[0] != 0) {
            if (OT.CanKoz) //KOZ OYNAYABILIRSE
            {
                // Redraws until it hits a nonzero slot. With CanKoz set, koz cards are allowed.
                while (PlayerValue[IndexRandom] == 0) {
                    IndexRandom = Random.Range(0, 13);
                }

                PA.MiddleCardsVALUE[WHOAMI] = PlayerValue[IndexRandom];
                PA.MiddleCardsINDEX[WHOAMI] = PlayerIndex[IndexRandom];
            }
            else if (!OT.CanKoz) //KOZ OYUNA DEVAM ETMIYORSA
            {

                // The list holds only koz cards, so the draw falls back to the full hand.
                if (PossibleNonKozNumber == 0) //OYNADIGIMIZ KARTA GORE ARRAYDA KOZ OLMAYAN KART KALMADIYSA
                {
                    // A koz card is taken only when the full hand holds no card between 1 and 2000.
                    while (OrjPlayerValue[IndexRandom] == 0 || (OrjPlayerValue[IndexRandom] > 2000 && NonKozNumber > 0)) {
                        IndexRandom = Random.Range(0, 13);
                    }
                    PA.MiddleCardsVALUE[WHOAMI] = OrjPlayerValue[IndexRandom];
                    PA.MiddleCardsINDEX[WHOAMI] = OrjPlayerIndex[IndexRandom];
                }
                else { //KALDIYSA
                    // Draws a non-koz card from the list.
                    while (PlayerValue[IndexRandom] == 0 || PlayerValue[IndexRandom] > 2000) {
                        IndexRandom = Random.Range(0, 13);
                    }
                    PA.MiddleCardsVALUE[WHOAMI] = PlayerValue[IndexRandom];
                    PA.MiddleCardsINDEX[WHOAMI] = PlayerIndex[IndexRandom];
                }

            }

        }
        else if (PlayerValue[0] == 0)
        {
            // The list is empty, so every branch here draws from the full hand. The branches
            // differ only in whether koz cards are refused.
            if (OT.CanKoz) //KOZ OYNAYABILIRSE
            {
                while (OrjPlayerValue[IndexRandom] == 0) {
                    IndexRandom = Random.Range(0, 13);
                }
            }
            else if (!OT.CanKoz) //KOZ OYUNA DEVAM ETMIYORSA
            {
                if (NonKozNumber == 0) //KOZ OLMAYAN KART KALMADIYSA
                {
                    while (OrjPlayerValue[IndexRandom] == 0) {
                        IndexRandom = Random.Range(0, 13);
                    }
                }
                else //KALDIYSA
                {
                    // Refuses koz cards while the hand still holds a non-koz card.
                    while (OrjPlayerValue[IndexRandom] == 0 || OrjPlayerValue[IndexRandom] > 2000) {
                        IndexRandom = Random.Range(0, 13);
                    }
                }
            }

            PA.MiddleCardsVALUE[WHOAMI] = OrjPlayerValue[IndexRandom];
            PA.MiddleCardsINDEX[WHOAMI] = OrjPlayerIndex[IndexRandom];
        }

        // The led card is the biggest card so far in this round.
        PAT.BiggestCardInGame = PA.MiddleCardsVALUE[WHOAMI];

        EnteredCards[PA.MiddleCardsINDEX[WHOAMI]] = PA.MiddleCardsVALUE[WHOAMI];

        // Integer division keeps the hundreds: 1121 / 100 = 11 and 2121 / 100 = 21. Koz and
        // non-koz cards of one suit therefore give different cardtype values.
        PAT.cardtype = PA.MiddleCardsVALUE[WHOAMI] / 100;

        // Only the first card of the round sets ValueofFirstCard, which stays zero until then.
        if (PA.ValueofFirstCard == 0) {
            PA.ValueofFirstCard = PA.MiddleCardsVALUE[WHOAMI];
        }

        // The middle arrays are filled before MoveTheCardMiddle reads them. WhoseTurn runs last,
        // after StartOfPlayer is set and the turn counter has advanced.
        PA.ArrayZeroAffect[WHOAMI] = 1;
        PAT.MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, WHOAMI, true);

        PA.ValuOfMiddleCards[WHOAMI] = PA.MiddleCardsVALUE[WHOAMI];
        PA.StartOfPlayer = WHOAMI;
        PA.CountsPlayersTurn++;
        PA.WhoseTurn();

    }
    
    /// <summary>
    /// The incoming count is ignored and restarted at zero. The result counts values above 2000 in
    /// slots 0..12, so a value of exactly 2000 is not counted.
    /// </summary>
    public int CheckNumberOfKoz(int[] OrginalArray, int TmpKozNumber) {
        
        int i=0;
        TmpKozNumber=0;

        for (i = 0; i < 13; i++) {
            if (OrginalArray[i] > 2000) {
                TmpKozNumber++;
            }
        }
        
        return TmpKozNumber;
    }

    /// <summary>
    /// Counts values strictly between 1000 and 2000, so zeros and koz values are excluded.
    /// </summary>
    public int CheckNumberOfNONKoz(int[] OrginalArray, int TmpNonKozNumber)
    {

        int i = 0;
        TmpNonKozNumber = 0;

        for (i = 0; i < 13; i++)
        {
            if (OrginalArray[i] > 1000 && OrginalArray[i] < 2000)
            {
                TmpNonKozNumber++;
            }
        }

        return TmpNonKozNumber;
    }


    /// <summary>
    /// Sorts cards by value modulo 1000, so koz and non-koz cards of the same suit land in one
    /// group. For example, 2121 and 1121 both give 121 and go to Sinek. A zero slot gives 0 and
    /// joins no group. Cards are appended at the field counters, so those counters must be zero on
    /// entry.
    /// </summary>
    public void SaveCards(int[] PlayerValues, int[] PlayerIndex, int[] Sinek, int[] Karo, int[] Kupa, int[] Maca, int[] SinekIn, int[] KaroIn, int[] KupaIn, int[] MacaIn, int PlayerNum) {

        int i = 0;
        int PlainValue = 0;
        for (i = 0; i < 13; i++) {

            PlainValue = PlayerValues[i] % 1000;

            if (PlainValue > 100 && PlainValue < 150) {

                Sinek[SinekCounter] = PlayerValues[i];
                SinekIn[SinekCounter] = PlayerIndex[i];
                // BigSinek ends as the slot of the last Sinek card in hand order. If the suit is
                // absent, it keeps its earlier value, which ResetAllVakues does not clear.
                BigSinek = SinekCounter;
                SinekCounter++;

            }
            if (PlainValue > 200 && PlainValue < 250) {
                Karo[KaroCounter] = PlayerValues[i];
                KaroIn[KaroCounter] = PlayerIndex[i];
                BigKaro = KaroCounter;
                KaroCounter++;

            }
            if (PlainValue > 300 && PlainValue < 350) {

                Kupa[KupaCounter] = PlayerValues[i];
                KupaIn[KupaCounter] = PlayerIndex[i];
                BigKupa = KupaCounter;
                KupaCounter++;

            }
            if (PlainValue > 400 && PlainValue < 450) {
                Maca[MacaCounter] = PlayerValues[i];
                MacaIn[MacaCounter] = PlayerIndex[i];
                BigMaca = MacaCounter;
                MacaCounter++;
            }

        }
        
        // Padding runs before the strategy step so that unused slots read 0, and
        // SendToPosibleCards skips them with its above-100 test.
        SetZeroRestArray(Sinek, Karo, Kupa, Maca, SinekIn, KaroIn, KupaIn, MacaIn, PlayerNum);

        // The call order fixes the order of PosibleCards: Sinek, then Karo, Kupa and Maca.
        FindYourStrategy(Sinek, SinekIn, BigSinek, CanSinek);
        FindYourStrategy(Karo, KaroIn, BigKaro, CanKaro);
        FindYourStrategy(Kupa, KupaIn, BigKupa, CanKupa);
        FindYourStrategy(Maca, MacaIn, BigMaca, CanMaca);

    }

    /// <summary>
    /// Pads each group from its counter up to slot 11 with value 0 and index 100. Slot 12 is left
    /// as it was. The counters end at 12 or higher and no longer equal the card count.
    /// </summary>
    public void SetZeroRestArray(int[] Sinek, int[] Karo, int[] Kupa, int[] Maca, int[] SinekIn, int[] KaroIn, int[] KupaIn, int[] MacaIn, int PlayerNum) {

        while (SinekCounter < 12) {
            Sinek[SinekCounter] = 0;
            SinekIn[SinekCounter] = 100;
            SinekCounter++;
        }
        while (KaroCounter < 12) {
            Karo[KaroCounter] = 0;
            KaroIn[KaroCounter] = 100;
            KaroCounter++;
        }
        while (KupaCounter < 12) {
            Kupa[KupaCounter] = 0;
            KupaIn[KupaCounter] = 100;
            KupaCounter++;
        }
        while (MacaCounter < 12) {
            Maca[MacaCounter] = 0;
            MacaIn[MacaCounter] = 100;
            MacaCounter++;
        }

    }

    /// <summary>
    /// Uses the group's top slot to decide whether the group contributes and where the downward
    /// walk begins. BigCard is the face part, value % 100. A top face of 13 drops the group if
    /// AceVal was entered. A face of 12 drops it only if AceVal and KingVal were both entered.
    /// Faces below 12, or 21, send every card from the top slot down. Any other face sends nothing.
    /// </summary>
    public void FindYourStrategy(int[] ValueCard, int[] IndexCard, int BigPlace, bool IsType) //----FIND YOUR STRATEGY 
    {

        int BigCard = ValueCard[BigPlace] % 100;

        // The walk normally starts one slot below the top card, which leaves the top card out of
        // the list.
        TempStart = BigPlace - 1;
        int Temp2Start = BigPlace - 2;

        // A koz card carries 1000 more, and the top card's face index (13 faces a suit) gives the
        // suit below: 1021 becomes 1121 for clubs, or 2121 when clubs are koz.
        int KozAdd = ValueCard[BigPlace] > 2000 ? 1000 : 0;
        // The top card's index picks the suit offset: 0..12 adds 100, 13..25 adds 200, 26..38 adds
        // 300 and 39..51 adds 400. Any other index, such as the padding 100, adds nothing.
        // Example: a top card 2313 at index 30 gives KozAdd 1000 and AceVal 2321.
        int FacePlace = IndexCard[BigPlace];
        int AceVal = 1021 + KozAdd;
        int KingVal = 1013 + KozAdd;
        int JackVal = 1011 + KozAdd;
        int QueenVal = 1012 + KozAdd;


        if (FacePlace < 13) {

            AceVal += 100;
            KingVal += 100;
            JackVal += 100;
            QueenVal += 100;

        }
        else if (FacePlace < 26) {
            if (FacePlace > 12) {
                AceVal += 200;
                KingVal += 200;
                JackVal += 200;
                QueenVal += 200;

            }
        }
        else if (FacePlace < 39) {
            if (FacePlace > 25) {
                AceVal += 300;
                KingVal += 300;
                JackVal += 300;
                QueenVal += 300;

            }
        }
        else if (FacePlace < 52) {
            if (FacePlace > 38) {
                AceVal += 400;
                KingVal += 400;
                JackVal += 400;
                QueenVal += 400;

            }
        }



        // Example: a group whose only card is a face-13 card in slot 0 has TempStart -1.
        // Temp2Start is clamped to 0, but slot 0 holds that card rather than QueenVal, so nothing
        // is sent.
        if (BigCard == 13) {   //----TYPEWISE EN BUYUK DEGERIN AS CIKMA DURUMU

            // IsType is a by-value copy, so clearing it affects only this call and leaves CanSinek
            // and the other flags unchanged.
            foreach (int y in EnteredCards)
            {
                if (y.Equals(AceVal))
                {
                    IsType = false;
                }
            }

            if (IsType)
            {
                if (Temp2Start<0)
                {
                    Temp2Start = 0;
                }

                // If the card two slots down equals QueenVal, the walk starts there and skips the
                // slot in between.
                if (ValueCard[Temp2Start] == QueenVal) {
                    TempStart = Temp2Start;
                }

                SendToPosibleCards(ValueCard, IndexCard, IsType, TempStart);
            }

        }
        else if (BigCard == 12) //------EN BUYUK DEGERIN BIR ALTINDAKI ASIL MI KIRMIZI MI BELIRLEMESI KRITIK AC AC MAC BEKA
        {

            // The nested scan clears IsType only when both AceVal and KingVal are in EnteredCards.
            // Either one alone keeps the group.
            foreach (int y in EnteredCards)
            {
                if (y.Equals(AceVal))
                {
                    foreach (int z in EnteredCards)
                    {
                        if (z.Equals(KingVal))
                        {
                            IsType = false;     //--EKLEDIKLERI ARASINDA ASIL 2 TANE VARSA ICERDEN OYNAMA KRALI
                        }
                    }
                }
            }

            if (IsType)
            {
                if (Temp2Start<0)
                {
                    Temp2Start = 0;
                }

                // A JackVal two slots down moves the start past the slot in between, as in the
                // face-13 case.
                if (ValueCard[Temp2Start] == JackVal)
                {
                    TempStart = Temp2Start;
                }
                SendToPosibleCards(ValueCard, IndexCard, IsType, TempStart);
            }

        }
        else if (BigCard < 12 || BigCard == 21) //-------EN BUYUK ASIL OLMAYANDA SIRA YILLIYOR.
        {
            // An ace on top (21) is the highest card of its suit, so the walk starts from it too.
            TempStart = BigPlace;
            SendToPosibleCards(ValueCard, IndexCard, IsType, TempStart);

        }
    }

    /// <summary>
    /// Walks from Place down to slot 0 and appends each value above 100, which skips padding zeros.
    /// Because FlagCounter is shared, later groups follow earlier ones in the list. Once
    /// FlagCounter reaches 12, each further card overwrites slot 12. Example: Place 2 over slots
    /// 1105, 0, 1110 appends 1110 and then 1105. Nothing is appended when IsOk is false.
    /// </summary>
    public void SendToPosibleCards(int[] TypeValues, int[] TypeIndex, bool IsOk, int Place) {

        if (IsOk) {
            while (Place >= 0) {
                if (TypeValues[Place] > 100) {
                    PosibleCards[FlagCounter] = TypeValues[Place];
                    PosibleCardsInd[FlagCounter] = TypeIndex[Place];
                    FlagCounter++;
                }
                Place--;
                if (FlagCounter>12)
                {
                    FlagCounter = 12;
                }
            }
        }

    }

    /// <summary>
    /// Returns counters and flags to their Start values. Clears PosibleCards slots 0..13 and the
    /// group values to 0, and sets the index arrays to 100. EnteredCards, the Big fields and the
    /// koz counts keep their values.
    /// </summary>
    public void ResetAllVakues() {
        CountTotalEl = 0; //-----------BURADAN
        SinekCounter = 0;
        KaroCounter = 0;
        KupaCounter = 0;
        MacaCounter = 0;
        FlagCounter = 0;
        CanSinek = true;
        CanKaro = true;
        CanKupa = true;
        CanMaca = true; //KART SOURCE KATEGORIZE KURALLARI BITTI//

        SetZeroAllArray(PosibleCards, 13, "POSIBLE");
        SetZeroAllArray(A_SINEK, 12, "SINEK");
        SetZeroAllArray(A_KARO, 12, "KARO");
        SetZeroAllArray(A_KUPA, 12, "KUPA");
        SetZeroAllArray(A_MACA, 12, "MACA");
        SetZeroAllIndex(PosibleCardsInd, 13, "POSIBLE2");
        SetZeroAllIndex(A_SINEKINDEX, 12, "SINEK2");
        SetZeroAllIndex(A_KAROINDEX, 12, "KARO2");
        SetZeroAllIndex(A_KUPAINDEX, 12, "KUPA2");
        SetZeroAllIndex(A_MACAINDEX, 12, "MACA2");
    }

    /// <summary>
    /// Clears slots num down to 0 inclusive, which is num + 1 slots, so num must be below the array
    /// length. ArrayName plays no part in the result.
    /// </summary>
    public void SetZeroAllArray(int[] ArrayReset, int num, string ArrayName) {
        while (num >= 0) {
            ArrayReset[num] = 0;
            num--;
        }
    }
    /// <summary>
    /// Uses the same walk as SetZeroAllArray but writes 100, the same index padding that
    /// SetZeroRestArray uses.
    /// </summary>
    public void SetZeroAllIndex(int[] ArrayReset, int num, string ArrayName) {
        while (num >= 0) {
            ArrayReset[num] = 100;
            num--;
        }
    }

}
