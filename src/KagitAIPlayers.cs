/*
 * Picks and plays a card for a bot. PickFirstCard takes the hand of player 1, 2 or 3 from SCC, and
 * SaveCards splits it into per-suit value and index arrays. FindYourStrategy then passes each
 * suit's candidates through SendToPosibleCards into PosibleCards. A suit topped by a king or queen
 * offers only its lower cards, and none once the higher honours appear in EnteredCards.
 * ChooseFirstCard draws a random candidate, or a random hand card when there are none; while
 * OT.CanKoz is false it keeps off trumps unless no non-trump is left. It then records the card and
 * hands it to PA and PAT, and the suit counters and FlagCounter carry over, so ResetAllVakues has
 * to run before the next pick.
 */
using UnityEngine;

public class KagitAIPlayers : MonoBehaviour
{
    public KagitSingCardControler SCC;
    public KagitPlayerActions PA;
    public KagitPlayersAttributes PAT;
    public KagitOyunTakip OT;


    public int CountTotalEl = 0;

    /// <summary>
    /// Record of played cards. ChooseFirstCard stores each card it plays at the slot given by that
    /// card's index. FindYourStrategy searches the record for the ace or king of a suit.
    /// ResetAllVakues does not clear it.
    /// </summary>
    public int[] EnteredCards = new int[53];
    // BUARRAYLERE GELEN KARTLARIN TYPELARINA GÖRE KAÇ KART VAR ONA BAKILIYOR 
    public int SinekCounter = 0;
    public int KaroCounter = 0;
    public int KupaCounter = 0;
    public int MacaCounter = 0;

    // BUARRAYLERE GELEN KARTLARIN TYPELARI KAYDEDİLİYOR
    public int[] A_SINEK = new int[13];
    public int[] A_KARO = new int[13];
    public int[] A_KUPA = new int[13];
    public int[] A_MACA = new int[13];
    /// <summary>
    /// Each card's index, kept in the same positions as its value in the value arrays; 100 marks an
    /// empty slot.
    /// </summary>
    public int[] A_SINEKINDEX = new int[13];
    public int[] A_KAROINDEX = new int[13];
    public int[] A_KUPAINDEX = new int[13];
    public int[] A_MACAINDEX = new int[13];
    // BU ARRAYDE POSİBLELER ATANIYOR VE GERİYE OYUNA VERİLECEK KART GÖNDERİLİYOR
    public int[] PosibleCards = new int[53];
    /// <summary>
    /// Holds each candidate's index in the same positions as PosibleCards; ChooseFirstCard reads
    /// only slots 0 to 12 of both arrays.
    /// </summary>
    public int[] PosibleCardsInd = new int[53];
    //BURADA HANGİ TİPİN EN ÜSTTE OLDUĞU BELİRLENİYOR
    public int BigSinek = 0;
    public int BigKaro = 0;
    public int BigKupa = 0;
    public int BigMaca = 0;

    /// <summary>
    /// Trump and non-trump counts for the whole hand and for the candidate list, refreshed on every
    /// ChooseFirstCard call.
    /// </summary>
    public int KozNumber = 0;
    public int NonKozNumber = 0;
    public int PossibleKozNumber = 0;
    public int PossibleNonKozNumber = 0;
    /// <summary>
    /// Next free slot in PosibleCards, shared by all four suit walks.
    /// </summary>
    public int FlagCounter = 0;
    public int TempStart = 0;

    /// <summary>
    /// Per-suit permission passed into FindYourStrategy by value, so clearing it there leaves these
    /// fields unchanged.
    /// </summary>
    public bool CanSinek = true;
    public bool CanKaro = true;
    public bool CanKupa = true;
    public bool CanMaca = true;
    public bool CanPlay = false;

    /// <summary>
    /// Puts the counters and suit flags to their starting values when the component starts.
    /// </summary>
    void Start()
    {
        CountTotalEl = 0;
        SinekCounter = 0;
        KaroCounter = 0;
        KupaCounter = 0;
        MacaCounter = 0;
        FlagCounter = 0;
        CanSinek = true;
        CanKaro = true;
        CanKupa = true;
        CanMaca = true;
    }

    //  BURASI OYUNA CIKACAK KARTI SECIYOR
    public void PickFirstCard(int WHO)
    {
        // WHO selects the hand arrays and the table position of player 1, 2 or 3, and any other
        // value does nothing. All players share the same A_ suit arrays and PosibleCards.
        Debug.Log(" BatakAIPlayers - PickFirstCard calisiyor");
        // BU KISIM BOT A MI YOKSA BOT B Mİ KONTROL EDİLİYOR
        if (WHO == 1)
        { // BU KISIM KARTLARIN TYPELERINA GORE DİZİLİM YAPIYOR EN BUYUKLERI SONA KOYUYOR
            // SaveCards must come first, because it fills PosibleCards, which ChooseFirstCard
            // reads as its candidate list.
            SaveCards(SCC.PlayerAValueofCards, SCC.PlayerAIndexCards, A_SINEK, A_KARO, A_KUPA, A_MACA, A_SINEKINDEX, A_KAROINDEX, A_KUPAINDEX, A_MACAINDEX, WHO);
            // BU KISIM ILK KARTI SECIYOR
            ChooseFirstCard(PosibleCards, PosibleCardsInd, WHO, SCC.APlayerGamePlace, SCC.PlayerAValueofCards, SCC.PlayerAIndexCards);

        }
        else if (WHO == 2)
        {
            SaveCards(SCC.PlayerBValueofCards, SCC.PlayerBIndexCards, A_SINEK, A_KARO, A_KUPA, A_MACA, A_SINEKINDEX, A_KAROINDEX, A_KUPAINDEX, A_MACAINDEX, WHO);
            ChooseFirstCard(PosibleCards, PosibleCardsInd, WHO, SCC.BPlayerGamePlace, SCC.PlayerBValueofCards, SCC.PlayerBIndexCards);
        }
        else if (WHO == 3)
        {
            SaveCards(SCC.PlayerCValueofCards, SCC.PlayerCIndexCards, A_SINEK, A_KARO, A_KUPA, A_MACA, A_SINEKINDEX, A_KAROINDEX, A_KUPAINDEX, A_MACAINDEX, WHO);
            ChooseFirstCard(PosibleCards, PosibleCardsInd, WHO, SCC.CPlayerGamePlace, SCC.PlayerCValueofCards, SCC.PlayerCIndexCards);
        }
    }

    /// <summary>
    /// PlayerValue and PlayerIndex are the candidate list, and OrjPlayerValue and OrjPlayerIndex
    /// are the full hand. The full hand is used when the list is empty, or when CanKoz is false and
    /// the list holds no non-trump.
    /// </summary>
    public void ChooseFirstCard(int[] PlayerValue, int[] PlayerIndex, int WHOAMI, Transform EndPosition, int[] OrjPlayerValue, int[] OrjPlayerIndex)
    {
        Debug.Log(" BatakAIPlayers - ChooseFirstCard calisiyor");
        // Random.Range with int bounds excludes the upper bound, so draws fall in 0 to 12, the 13
        // hand slots. Each retry loop below redraws until a slot passes, and it needs at least one
        // such slot to end.
        int IndexRandom = Random.Range(0, 13);
        // BU KOZLARIN SAYISINI ORIJINAL OYUNCU ARRAYINDEN BULUYOR
        KozNumber = CheckNumberOfKoz(OrjPlayerValue, KozNumber);
        NonKozNumber = CheckNumberOfNONKoz(OrjPlayerValue, NonKozNumber);
        // Candidate counts look only at slots 0 to 12 of the list. Trumps are values above 2000,
        // and non-trumps are values from 1001 to 1999.
        PossibleKozNumber = CheckNumberOfKoz(PlayerValue, PossibleKozNumber);
        PossibleNonKozNumber = CheckNumberOfNONKoz(PlayerValue, PossibleNonKozNumber);
        // ASAGIDAKI IF KARTLARIN KOZ YA DA NONKOZUNA GORE KARTLARI AVANTAJA UYGUN SEKİLDE SECIP KURALLARI UYGULUYOR
        if (PlayerValue[0] != 0)
        {

            // Slot 0 is filled first, so a nonzero value there means the candidate list is not
            // empty. With CanKoz true, any candidate may be played.
            if (OT.CanKoz == true)
            {

                while (PlayerValue[IndexRandom] == 0)
                {
                    IndexRandom = Random.Range(0, 13);
                }
                PA.MiddleCardsVALUE[WHOAMI] = PlayerValue[IndexRandom];
                PA.MiddleCardsINDEX[WHOAMI] = PlayerIndex[IndexRandom];


            }
            else if (OT.CanKoz == false)
            {

                // None of the candidates is a non-trump, so the pick is made from the whole hand
                // instead: a non-trump, or a trump when the hand holds only trumps.
                if (PossibleNonKozNumber == 0)
                {
                    while (OrjPlayerValue[IndexRandom] == 0 || (OrjPlayerValue[IndexRandom] > 2000 && NonKozNumber > 0))
                    {
                        IndexRandom = Random.Range(0, 13);

                    }
                    PA.MiddleCardsVALUE[WHOAMI] = OrjPlayerValue[IndexRandom];
                    PA.MiddleCardsINDEX[WHOAMI] = OrjPlayerIndex[IndexRandom];

                }
                else
                {
                    // A PossibleNonKozNumber above zero guarantees a non-trump among the
                    // candidates, so this loop ends.
                    while (PlayerValue[IndexRandom] == 0 || PlayerValue[IndexRandom] > 2000)
                    {
                        IndexRandom = Random.Range(0, 13);

                    }
                    PA.MiddleCardsVALUE[WHOAMI] = PlayerValue[IndexRandom];
                    PA.MiddleCardsINDEX[WHOAMI] = PlayerIndex[IndexRandom];

                }


            }
        }
        else if (PlayerValue[0] == 0)
        {
            // There are no candidates, so the card is drawn from the whole hand.
            if (OT.CanKoz == true)
            {

                while (OrjPlayerValue[IndexRandom] == 0)
                {
                    IndexRandom = Random.Range(0, 13);

                }
            }
            else if (OT.CanKoz == false)
            {
                // A NonKozNumber of 0 means no hand value lies between 1000 and 2000, so any
                // nonzero card is allowed.
                if (NonKozNumber == 0)
                {
                    while (OrjPlayerValue[IndexRandom] == 0)
                    {
                        IndexRandom = Random.Range(0, 13);

                    }
                }
                else
                {
                    while (OrjPlayerValue[IndexRandom] == 0 || OrjPlayerValue[IndexRandom] > 2000)
                    {
                        IndexRandom = Random.Range(0, 13);

                    }
                }

            }

            PA.MiddleCardsVALUE[WHOAMI] = OrjPlayerValue[IndexRandom];
            PA.MiddleCardsINDEX[WHOAMI] = OrjPlayerIndex[IndexRandom];

        }
        // BURAYA GERIYE GELEN DEGERLERE GORE KARTI AT
        // PLAYER ACTIONSTAKI FONKSIYONLAR CALISTIRILIYOR
        PAT.BiggestCardInGame = PA.MiddleCardsVALUE[WHOAMI];
        // The played card's value is stored at its own index, so FindYourStrategy can later find
        // it among played cards.
        EnteredCards[PA.MiddleCardsINDEX[WHOAMI]] = PA.MiddleCardsVALUE[WHOAMI];
        // Integer division keeps the thousands and hundreds digits: 1121 gives 11 and 2413 gives
        // 24.
        PAT.cardtype = PA.MiddleCardsVALUE[WHOAMI] / 100;
        // Only the first card placed while ValueofFirstCard is 0 sets it; later cards leave it
        // unchanged.
        if (PA.ValueofFirstCard == 0)
        {
            PA.ValueofFirstCard = PA.MiddleCardsVALUE[WHOAMI];
        }
        PA.ArrayZeroAffect[WHOAMI] = 1;
        PAT.MoveTheCardMiddle(PA.MiddleCardsINDEX, EndPosition, PA.MiddleCardsVALUE, WHOAMI, true);
        PA.ValuOfMiddleCards[WHOAMI] = PA.MiddleCardsVALUE[WHOAMI];
        // Records this bot as the starting player, counts the turn and then lets PA.WhoseTurn move
        // play on.
        PA.StartOfPlayer = WHOAMI;
        PA.CountsPlayersTurn++;
        PA.WhoseTurn();
    }

    /// <summary>
    /// Counts values above 2000 in slots 0 to 12 and discards the incoming TmpKozNumber. For
    /// example, 2105, 2413 and 1121 with ten zeros give 2.
    /// </summary>
    public int CheckNumberOfKoz(int[] OrginalArray, int TmpKozNumber)
    {
        Debug.Log(" BatakAIPlayers - CheckNumberOfKoz calisiyor");
        int a = 0;
        TmpKozNumber = 0;
        while (a < 13)
        {
            if (OrginalArray[a] > 2000)
            {
                TmpKozNumber++;
            }
            a++;
        }
        return TmpKozNumber;
    }
    /// <summary>
    /// Counts values strictly between 1000 and 2000 in slots 0 to 12; 2000 itself and values up to
    /// 1000 count as neither.
    /// </summary>
    public int CheckNumberOfNONKoz(int[] OrginalArray, int TmpNonKozNumber)
    {
        Debug.Log(" BatakAIPlayers - CheckNumberOfNONKoz calisiyor");
        int a = 0;
        TmpNonKozNumber = 0;
        while (a < 13)
        {
            if (OrginalArray[a] > 1000 && OrginalArray[a] < 2000)
            {
                TmpNonKozNumber++;
            }
            a++;
        }
        return TmpNonKozNumber;
    }

    /// <summary>
    /// Sorts a 13-slot hand into the four suit arrays by the hundreds digit of value % 1000, so a
    /// plain 1121 and a trump 2121 both land in the first suit. Zero slots match no suit. Writing
    /// starts at the current counters, which must be zero.
    /// </summary>
    public void SaveCards(int[] PlayerValues, int[] PlayerIndex, int[] Sinek, int[] Karo, int[] Kupa, int[] Maca, int[] SinekIn, int[] KaroIn, int[] KupaIn, int[] MacaIn, int PlayerNum)
    {
        Debug.Log(" BatakAIPlayers - SaveCards calisiyor");
        int a = 0;
        int PlainValue = 0;


        // BUNDA KARTLARI SAYAÇLARLA TYPELARINA GÖRE YERINE KOYUYOR YANİ ALT, UST 
        while (a < 13)
        {
            // Example: 2413 % 1000 = 413, which falls in 401 to 449, so the card goes to the
            // fourth suit.
            PlainValue = PlayerValues[a] % 1000;
            if (PlainValue > 100 && PlainValue < 150)
            {
                Sinek[SinekCounter] = PlayerValues[a];
                SinekIn[SinekCounter] = PlayerIndex[a];
                // Each later card of the suit overwrites this, so it ends at the position of the
                // suit's last card in hand order.
                BigSinek = SinekCounter;
                SinekCounter++;

            }
            if (PlainValue > 200 && PlainValue < 250)
            {
                Karo[KaroCounter] = PlayerValues[a];
                KaroIn[KaroCounter] = PlayerIndex[a];
                BigKaro = KaroCounter;
                KaroCounter++;

            }
            if (PlainValue > 300 && PlainValue < 350)
            {
                Kupa[KupaCounter] = PlayerValues[a];
                KupaIn[KupaCounter] = PlayerIndex[a];
                BigKupa = KupaCounter;
                KupaCounter++;

            }
            if (PlainValue > 400 && PlainValue < 450)
            {
                Maca[MacaCounter] = PlayerValues[a];
                MacaIn[MacaCounter] = PlayerIndex[a];
                BigMaca = MacaCounter;
                MacaCounter++;

            }


            a++;
        }
        // Padding runs before FindYourStrategy so that unused slots read value 0 and index 100
        // during the walks.
        SetZeroRestArray(Sinek, Karo, Kupa, Maca, SinekIn, KaroIn, KupaIn, MacaIn, PlayerNum);
        // The suits are walked in this fixed order, so PosibleCards lists the first suit's
        // candidates first.
        FindYourStrategy(Sinek, SinekIn, BigSinek, CanSinek);
        FindYourStrategy(Karo, KaroIn, BigKaro, CanKaro);
        FindYourStrategy(Kupa, KupaIn, BigKupa, CanKupa);
        FindYourStrategy(Maca, MacaIn, BigMaca, CanMaca);
    }
    /// <summary>
    /// Pads each suit array from its counter up to slot 11 with value 0 and index 100, leaving slot
    /// 12 as it is. Each counter ends at 12, or stays higher if it was already past 12.
    /// </summary>
    public void SetZeroRestArray(int[] Sinek, int[] Karo, int[] Kupa, int[] Maca, int[] SinekIn, int[] KaroIn, int[] KupaIn, int[] MacaIn, int PlayerNum)
    {
        Debug.Log(" BatakAIPlayers - SetZeroRestArray calisiyor");



        while (SinekCounter < 12)
        {
            Sinek[SinekCounter] = 0;
            SinekIn[SinekCounter] = 100;
            SinekCounter = SinekCounter + 1;
        }
        while (KaroCounter < 12)
        {
            Karo[KaroCounter] = 0;
            KaroIn[KaroCounter] = 100;
            KaroCounter = KaroCounter + 1;
        }
        while (KupaCounter < 12)
        {
            Kupa[KupaCounter] = 0;
            KupaIn[KupaCounter] = 100;
            KupaCounter = KupaCounter + 1;
        }
        while (MacaCounter < 12)
        {
            Maca[MacaCounter] = 0;
            MacaIn[MacaCounter] = 100;
            MacaCounter = MacaCounter + 1;
        }
    }


    // BU FONKSIYON KART SAYISI VE AÇILAN KARTLARA GÖRE OYNANACAK KARTLARI BELİRLİYOR
    public void FindYourStrategy(int[] ValueCard, int[] IndexCard, int BigPlace, bool IsType)
    {
        // BigPlace points at the suit's last card found. The walk normally starts one slot below
        // it, or two below when that slot holds the next lower honour. IsType is a copy, so
        // clearing it only stops this suit.
        Debug.Log(" BatakAIPlayers - FindYourStrategy calisiyor");
        // Face of the top card, matched below against 21 for ace, 13 for king, 12 for queen and 11
        // for jack. A padded empty slot gives 0.
        int BigCard = ValueCard[BigPlace] % 100;
        TempStart = BigPlace - 1;
        int Temp2Start = BigPlace - 2;
        int AceVal = 1021;
        int KingVal = 1013;
        int QueenVal = 1012;
        int JackVal = 1011;
        // The suit comes from the top card's face index (13 faces a suit); for clubs AceVal
        // becomes 1121.
        int FacePlace = IndexCard[BigPlace];

        // Index 100 from padding, or any index of 52 and above, matches no range and leaves the
        // base values 1021 to 1011.
        if (FacePlace < 13)
        {
            AceVal = 1021 + 100;
            KingVal = 1013 + 100;
            QueenVal = 1012 + 100;
            JackVal = 1011 + 100;

        }
        else if (FacePlace < 26)
        {
            if (FacePlace > 12)
            {
                AceVal = 1021 + 200;
                KingVal = 1013 + 200;
                QueenVal = 1012 + 200;
                JackVal = 1011 + 200;
            }



        }
        else if (FacePlace < 39)
        {
            if (FacePlace > 25)
            {
                AceVal = 1021 + 300;
                KingVal = 1013 + 300;
                QueenVal = 1012 + 300;
                JackVal = 1011 + 300;
            }



        }
        else if (FacePlace < 52)
        {
            if (FacePlace > 38)
            {
                AceVal = 1021 + 400;
                KingVal = 1013 + 400;
                QueenVal = 1012 + 400;
                JackVal = 1011 + 400;
            }


        }
        // ASAGIDAKI IFLER BELLETMEDEN KARTI ALIYORLAR
        // BURDA KISIRLIKLARA BAKILIYOR
        if (BigCard == 13)
        {
            // Only an exact value counts, so a played ace stored with a trump value over 2000 does
            // not match AceVal.
            foreach (int a in EnteredCards)
            {
                if (a.Equals(AceVal))
                {
                    IsType = false;
                }
            }
            if (IsType == true)
            {
                // With BigPlace 0, the clamp points at the king itself, which never equals the
                // queen. TempStart stays -1, so nothing is added.
                if (Temp2Start < 0)
                {
                    Temp2Start = 0;
                }
                // ASAGIDAKI IF KARTIN ASI MI DİYE BAKIYOR
                if (ValueCard[Temp2Start] == QueenVal)
                {
                    // Example: first-suit values 1105, 1109, 1112 and 1113 sit in slots 0 to 3,
                    // and 1121 has not been played. Slot 1 holds 1109, not 1112, so the walk
                    // starts at 2 and adds 1112, 1109 and 1105.
                    TempStart = Temp2Start;
                }
                // BURDAN SONRA SIRALAMAYA GIRIYOR
                SendToPosibleCards(ValueCard, IndexCard, IsType, TempStart);
            }
        }
        else if (BigCard == 12)

        {
            // The suit is dropped only when both the ace and the king appear among played cards.
            // If only one has, the walk still runs from below the queen.
            foreach (int i in EnteredCards)
            {
                if (i.Equals(AceVal))
                {

                    foreach (int o in EnteredCards)
                    {
                        if (o.Equals(KingVal))
                        {
                            IsType = false;
                        }
                    }
                }

            }
            if (IsType == true)
            {
                if (Temp2Start < 0)
                {
                    Temp2Start = 0;
                }
                if (ValueCard[Temp2Start] == JackVal)
                {
                    TempStart = Temp2Start;
                }
                SendToPosibleCards(ValueCard, IndexCard, IsType, TempStart);
            }
        }
        else if (BigCard < 12 || BigCard == 21)
        {
            // An ace (21) on top is the highest card of its suit, so the walk starts from it too.
            TempStart = BigPlace;
            // This branch also takes an empty suit with face 0; its walk finds only zeros and adds
            // nothing.
            SendToPosibleCards(ValueCard, IndexCard, IsType, TempStart);
        }
    }
    /// <summary>
    /// Copies cards from Place down to 0 into PosibleCards. Only values above 100 are taken,
    /// and pad zeros are skipped. FlagCounter is held at 12, so later candidates overwrite the last
    /// slot.
    /// </summary>
    public void SendToPosibleCards(int[] TypeValues, int[] TypeIndex, bool IsOk, int Place)
    {
        Debug.Log(" BatakAIPlayers - SendToPosibleCards calisiyor");
        // FlagCounter is not reset here, so the candidates of the four suits from one SaveCards
        // call follow one another in PosibleCards.
        if (IsOk == true)
        {
            // Every branch lowers Place, so the walk ends after Place + 1 steps.
            while (Place >= 0)
            {
                if (TypeValues[Place] > 100)
                {
                    PosibleCards[FlagCounter] = TypeValues[Place];
                    PosibleCardsInd[FlagCounter] = TypeIndex[Place];
                    FlagCounter++;
                    Place--;
                }
                else if (TypeValues[Place] == 0)
                {

                    Place--;
                }
                else
                {

                    Place--;
                }
                if (FlagCounter > 12)
                {
                    FlagCounter = 12;
                }
            }
        }
    }
    /// <summary>
    /// Must run between two picks, because SaveCards writes from the current counters and
    /// SetZeroRestArray leaves them at 12. EnteredCards, the Big positions and the Koz counts are
    /// not cleared, so the record of played cards carries over.
    /// </summary>
    public void ResetAllVakues()
    {
        Debug.Log(" BatakAIPlayers - ResetAllVakues calisiyor");
        CountTotalEl = 0;

        SinekCounter = 0;
        KaroCounter = 0;
        KupaCounter = 0;
        MacaCounter = 0;
        FlagCounter = 0;
        CanSinek = true;
        CanKaro = true;
        CanKupa = true;
        CanMaca = true;
        // A num of 13 clears slots 0 to 13 of PosibleCards, and 12 clears all 13 slots of each
        // suit array.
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
    /// Writes 0 from num down to 0, so num + 1 slots are cleared and num must be below the array
    /// length. KagitAITargetScore and KagitAIihale also use this for their suit arrays.
    /// </summary>
    public void SetZeroAllArray(int[] ArrayReset, int num, string ArrayName)
    {
        Debug.Log(" BatakAIPlayers - SetZeroAllArray calisiyor");
        while (num >= 0)
        {
            ArrayReset[num] = 0;

            num--;
        }
    }
    /// <summary>
    /// Same walk as SetZeroAllArray, but it writes 100, the empty marker of the index arrays.
    /// </summary>
    public void SetZeroAllIndex(int[] ArrayReset, int num, string ArrayName)
    {
        Debug.Log(" BatakAIPlayers -  SetZeroAllIndex calisiyor");
        while (num >= 0)
        {
            ArrayReset[num] = 100;
            num--;
        }
    }
}
