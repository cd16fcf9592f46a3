/*
 * Deals a 52-card deck into four 13-card hands and lays the card objects out in the scene. SetGame
 * puts every anchor back at the position saved in Start, then SetCards gives each face a value
 * made of a suit block plus a rank and runs the chain GiveCardsToPlayers, SetCardsPhase2,
 * Phase2GiveCardsToPlayers, which fills, sorts and places each hand. A card that has been taken is
 * marked by adding 1000 to its value, and the value arrays, the face attributes and FindIndexer
 * all depend on that offset. SetupNewValuesAfterSelection later adds a second 1000 to one 13-card
 * block.
 */
using UnityEngine;
using UnityEngine.UI;

public class KagitSingCardControler : MonoBehaviour
{
    public KagitOyunTakip BOT;
    public KagitPlayerActions PA;
    /// <summary>
    /// One object per card, where the array position is suit times 13 plus rank index; SetCards
    /// tags each one with this position.
    /// </summary>
    public GameObject[] Faces = new GameObject[52];
    public int cardindex;
    /// <summary>
    /// Holds the last random array position drawn by PickCard, not a card value.
    /// </summary>
    public int cardvalue;
    /// <summary>
    /// During the second dealing phase only entries 0 to 27 are used; they hold the cards left
    /// after the first 24 draws.
    /// </summary>
    public int[] TempCards = new int[52];
    /// <summary>
    /// Value of each face, in the same order as Faces; 1000 is added once a card is dealt, so after
    /// a full deal every entry is above 1000.
    /// </summary>
    public int[] GameValueofCards = new int[52];
    /// <summary>
    /// The four value arrays have one entry per hand slot and hold face values with the dealt mark
    /// already added; they are sorted ascending after dealing.
    /// </summary>
    public int[] MainPlayerValueofCards = new int[13];
    public int[] PlayerAValueofCards = new int[13];
    public int[] PlayerBValueofCards = new int[13];
    public int[] PlayerCValueofCards = new int[13];
    /// <summary>
    /// Parallel to the value arrays after sorting: entry i is the Faces position of the card in
    /// value slot i.
    /// </summary>
    public int[] MainPlayerIndexCards = new int[13];
    public int[] PlayerAIndexCards = new int[13];
    public int[] PlayerBIndexCards = new int[13];
    public int[] PlayerCIndexCards = new int[13];
    /// <summary>
    /// IsKozSelected and IsArtirma are cleared on every SetGame, and ActionsAfterKozSelection also
    /// clears IsKozSelected.
    /// </summary>
    public bool IsKozSelected = false;
    public bool IsArtirma = false;
    public bool CanPlay = false;

    /// <summary>
    /// Anchors for hands, dealing and play. The main player's two hand anchors are moved one card
    /// at a time while dealing, so they drift unless restored.
    /// </summary>
    public Transform MainPlayerPlaceHolder;
    public Transform MainPlayerPlaceHolderUst;
    public Transform PlayerAPlaceHolder;
    public Transform PlayerBPlaceHolder;
    public Transform PlayerCPlaceHolder;
    public Transform PlaceHolder2;
    public Transform DagitmaA;
    public Transform DagitmaB;
    public Transform DagitmaC;
    public Transform DagitmaMain;
    public Transform MainPlayerGamePlace;
    public Transform APlayerGamePlace;
    public Transform BPlayerGamePlace;
    public Transform CPlayerGamePlace;

    /// <summary>
    /// Snapshot transforms that receive the anchors' starting positions in Start and are copied
    /// back by REStoreThePlacseFromOrginals.
    /// </summary>
    public Transform ORJMainPlayerPlaceHolder;
    public Transform ORJMainPlayerPlaceHolderUst;
    public Transform ORJPlayerAPlaceHolder;
    public Transform ORJPlayerBPlaceHolder;
    public Transform ORJPlayerCPlaceHolder;
    public Transform ORJPlaceHolder2;
    public Transform ORJDagitmaA;
    public Transform ORJDagitmaB;
    public Transform ORJDagitmaC;
    public Transform ORJDagitmaMain;
    public Transform ORJMainPlayerGamePlace;
    public Transform ORJAPlayerGamePlace;
    public Transform ORJBPlayerGamePlace;
    public Transform ORJCPlayerGamePlace;

    /// <summary>
    /// Scratch position shared by the two placement methods.
    /// </summary>
    public Vector3 temp;

    /// <summary>
    /// Next hand slot to fill while dealing: 0 to 5 in the first phase, 6 to 10 in the second,
    /// ending at 11.
    /// </summary>
    public int CounterSet = 0;

    public Button IsKozBtn;
    public Button IsArtirmaBtn;

    // Start is called before the first frame update
    void Start()
    {
        // The snapshot has to be taken before any deal moves the main player's anchors.
        StoreTheOriginalPlaces();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void SetGame()
    {
        Debug.Log(" BatakSingCardContorler - SetGame calisiyor");

        // Dealing shifts the main player's anchors by one step per card, so they go back to the
        // snapshot first; otherwise each new deal would start further along.
        REStoreThePlacseFromOrginals();
        SetCards();

        // These resets run after SetCards has already finished dealing and raised
        // BOT.StartIhaleProcess; CounterSet is left at 11 by the deal and is zeroed here.
        IsKozSelected = false;
        IsArtirma = false;
        CounterSet = 0;
        PA.TurnOfPlayer = 0;
    }

    /// <summary>
    /// Copies each anchor's position into its matching snapshot transform.
    /// </summary>
    public void StoreTheOriginalPlaces()
    {
        Debug.Log(" BatakSingCardContorler - StoreTheOriginalPlaces calisiyor");

        ORJMainPlayerPlaceHolder.position = new Vector3(MainPlayerPlaceHolder.position.x, MainPlayerPlaceHolder.position.y, MainPlayerPlaceHolder.position.z);
        ORJMainPlayerPlaceHolderUst.position = new Vector3(MainPlayerPlaceHolderUst.position.x, MainPlayerPlaceHolderUst.position.y, MainPlayerPlaceHolderUst.position.z);
        ORJPlayerAPlaceHolder.position = new Vector3(PlayerAPlaceHolder.position.x, PlayerAPlaceHolder.position.y, PlayerAPlaceHolder.position.z);
        ORJPlayerBPlaceHolder.position = new Vector3(PlayerBPlaceHolder.position.x, PlayerBPlaceHolder.position.y, PlayerBPlaceHolder.position.z);
        ORJPlayerCPlaceHolder.position = new Vector3(PlayerCPlaceHolder.position.x, PlayerCPlaceHolder.position.y, PlayerCPlaceHolder.position.z);
        ORJPlaceHolder2.position = new Vector3(PlaceHolder2.position.x, PlaceHolder2.position.y, PlaceHolder2.position.z);
        ORJDagitmaA.position = new Vector3(DagitmaA.position.x, DagitmaA.position.y, DagitmaA.position.z);
        ORJDagitmaB.position = new Vector3(DagitmaB.position.x, DagitmaB.position.y, DagitmaB.position.z);
        ORJDagitmaC.position = new Vector3(DagitmaC.position.x, DagitmaC.position.y, DagitmaC.position.z);
        ORJDagitmaMain.position = new Vector3(DagitmaMain.position.x, DagitmaMain.position.y, DagitmaMain.position.z);
        ORJMainPlayerGamePlace.position = new Vector3(MainPlayerGamePlace.position.x, MainPlayerGamePlace.position.y, MainPlayerGamePlace.position.z);
        ORJAPlayerGamePlace.position = new Vector3(APlayerGamePlace.position.x, APlayerGamePlace.position.y, APlayerGamePlace.position.z);
        ORJBPlayerGamePlace.position = new Vector3(BPlayerGamePlace.position.x, BPlayerGamePlace.position.y, BPlayerGamePlace.position.z);
        ORJCPlayerGamePlace.position = new Vector3(CPlayerGamePlace.position.x, CPlayerGamePlace.position.y, CPlayerGamePlace.position.z);
    }

    /// <summary>
    /// Reverse of StoreTheOriginalPlaces: copies each snapshot position back onto its anchor.
    /// </summary>
    public void REStoreThePlacseFromOrginals()
    {
        Debug.Log(" BatakSingCardContorler - REStoreThePlacseFromOrginals calisiyor");

        MainPlayerPlaceHolder.position = new Vector3(ORJMainPlayerPlaceHolder.position.x, ORJMainPlayerPlaceHolder.position.y, ORJMainPlayerPlaceHolder.position.z);
        MainPlayerPlaceHolderUst.position = new Vector3(ORJMainPlayerPlaceHolderUst.position.x, ORJMainPlayerPlaceHolderUst.position.y, ORJMainPlayerPlaceHolderUst.position.z);
        PlayerAPlaceHolder.position = new Vector3(ORJPlayerAPlaceHolder.position.x, ORJPlayerAPlaceHolder.position.y, ORJPlayerAPlaceHolder.position.z);
        PlayerBPlaceHolder.position = new Vector3(ORJPlayerBPlaceHolder.position.x, ORJPlayerBPlaceHolder.position.y, ORJPlayerBPlaceHolder.position.z);
        PlayerCPlaceHolder.position = new Vector3(ORJPlayerCPlaceHolder.position.x, ORJPlayerCPlaceHolder.position.y, ORJPlayerCPlaceHolder.position.z);
        PlaceHolder2.position = new Vector3(ORJPlaceHolder2.position.x, ORJPlaceHolder2.position.y, ORJPlaceHolder2.position.z);
        DagitmaA.position = new Vector3(ORJDagitmaA.position.x, ORJDagitmaA.position.y, ORJDagitmaA.position.z);
        DagitmaB.position = new Vector3(ORJDagitmaB.position.x, ORJDagitmaB.position.y, ORJDagitmaB.position.z);
        DagitmaC.position = new Vector3(ORJDagitmaC.position.x, ORJDagitmaC.position.y, ORJDagitmaC.position.z);
        DagitmaMain.position = new Vector3(ORJDagitmaMain.position.x, ORJDagitmaMain.position.y, ORJDagitmaMain.position.z);
        MainPlayerGamePlace.position = new Vector3(ORJMainPlayerGamePlace.position.x, ORJMainPlayerGamePlace.position.y, ORJMainPlayerGamePlace.position.z);
        APlayerGamePlace.position = new Vector3(ORJAPlayerGamePlace.position.x, ORJAPlayerGamePlace.position.y, ORJAPlayerGamePlace.position.z);
        BPlayerGamePlace.position = new Vector3(ORJBPlayerGamePlace.position.x, ORJBPlayerGamePlace.position.y, ORJBPlayerGamePlace.position.z);
        CPlayerGamePlace.position = new Vector3(ORJCPlayerGamePlace.position.x, ORJCPlayerGamePlace.position.y, ORJCPlayerGamePlace.position.z);
    }
    /// <summary>
    /// Builds the value of every face as 100 times (suit + 1) plus a rank of 2 to 13, or 21 for
    /// rank index 0, then starts dealing.
    /// </summary>
    public void SetCards()
    {
        Debug.Log(" BatakSingCardContorler - SetCards calisiyor");

        int cardDondur = 0;

        for (int Card = 0; Card < 52; Card++)
        {
            // Rank index 0 becomes 20 here, so after the final +1 that card is 21 and sorts above
            // ranks 2 to 13 of its suit.
            cardDondur = Card % 13;
            if (cardDondur == 0)
            {
                cardDondur += 20;
            }
            // Always true, which gives the base 100; each further threshold adds another 100, so
            // Card 0 to 12 land in the 100s and Card 39 to 51 in the 400s.
            if (Card >= 0)
            {
                cardDondur += 100; // Sinekler
            }
            if (Card > 12)
            {
                cardDondur += 100; // Karolar
            }
            if (Card > 25)
            {
                cardDondur += 100; // Kupalar
            }
            if (Card > 38)
            {
                cardDondur += 100; // Macalar
            }
            // Example: Card 13 gives 0 to 20, plus 200, plus 1, which is 221; Card 14 gives 1 plus
            // 200 plus 1, which is 202. All values are below 1000 before dealing.
            GameValueofCards[Card] = cardDondur + 1; // Bu deger kartlarin gercek degeri ve animasyonda kullanilacak
            Faces[Card].GetComponent<KagitCardsAttributes>().Value = cardDondur + 1;
            // Tint is set back to white on every child renderer at each new deal.
            foreach (Renderer rend in Faces[Card].transform.GetComponentsInChildren<Renderer>())
            {
                rend.material.color = Color.white;
            }
        }


        for (int Counter = 0; Counter < 52; Counter++)
        {
            Faces[Counter].GetComponent<KagitCardsAttributes>().WhichCardInArray = Counter;
        }

        // Dealing continues through GiveCardsToPlayers, SetCardsPhase2 and
        // Phase2GiveCardsToPlayers in turn.
        GiveCardsToPlayers();

    }

    /// <summary>
    /// Six rounds of four draws, taken at random from all 52 faces, fill slots 0 to 5 of every
    /// hand: 24 cards in total.
    /// </summary>
    public void GiveCardsToPlayers()
    {
        Debug.Log(" BatakSingCardContorler - GiveCardsToPlayers calisiyor");
        CounterSet = 0;
        while (CounterSet != 6)
        {
            PickCard(CounterSet, MainPlayerValueofCards, GameValueofCards,52);
            PickCard(CounterSet, PlayerAValueofCards, GameValueofCards,52);
            PickCard(CounterSet, PlayerBValueofCards, GameValueofCards,52);
            PickCard(CounterSet, PlayerCValueofCards, GameValueofCards,52);
            CounterSet++;
        }

        SetCardsPhase2();
    }

    /// <summary>
    /// Packs the 28 cards not yet dealt into TempCards[0..27] in face order and marks them in
    /// GameValueofCards, so every entry there ends above 1000. This makes the entries equal the
    /// marked hand values that FindAndSetGameObjects compares against.
    /// </summary>
    public void SetCardsPhase2()
    {
        Debug.Log(" BatakSingCardContorler - SetCardsPhase2 calisiyor");
        int a = 0;
        int temp = 0;
        while (a < 52)
        {
            if (GameValueofCards[a] < 1000)
            {
                TempCards[temp] = GameValueofCards[a];
                GameValueofCards[a] = GameValueofCards[a] + 1000;
                temp++;
            }
            a++;
        }

        Phase2GiveCardsToPlayers();
    }

    public void Phase2GiveCardsToPlayers()
    {
        Debug.Log(" BatakSingCardContorler - Phase2GiveCardsToPlayers calisiyor");
        // Rounds 6 to 10 make 20 more random draws, this time from the 28 packed cards.
        while (CounterSet != 11)
        {
            PickCard(CounterSet, MainPlayerValueofCards, TempCards,28);
            PickCard(CounterSet, PlayerAValueofCards, TempCards, 28);
            PickCard(CounterSet, PlayerBValueofCards, TempCards, 28);
            PickCard(CounterSet, PlayerCValueofCards, TempCards, 28);
            CounterSet++;
        }

        int tempselector = 0;
        int[] ValueofCards = new int[8];
        int a = 0;

        // Collects the 8 cards still unmarked, in TempCards order.
        while (tempselector < 28)
        {
            if (TempCards[tempselector] < 1000)
            {
                ValueofCards[a] = TempCards[tempselector];
                TempCards[tempselector] = TempCards[tempselector] + 1000;
                a++;
            }
            tempselector++;
        }

        // Slots 11 and 12 are not drawn at random: the leftovers go out in turn, the first four to
        // slot 11 and the next four to slot 12, with the same +1000 mark as the other slots.
        MainPlayerValueofCards[11] = ValueofCards[0] + 1000;
        PlayerAValueofCards[11] = ValueofCards[1] + 1000;
        PlayerBValueofCards[11] = ValueofCards[2] + 1000;
        PlayerCValueofCards[11] = ValueofCards[3] + 1000;


        MainPlayerValueofCards[12] = ValueofCards[4] + 1000;
        PlayerAValueofCards[12] = ValueofCards[5] + 1000;
        PlayerBValueofCards[12] = ValueofCards[6] + 1000;
        PlayerCValueofCards[12] = ValueofCards[7] + 1000;

        // Hands are sorted before the faces are looked up, so each index array lines up with its
        // sorted value array.
        SetCardOrder(MainPlayerValueofCards);
        SetCardOrder(PlayerAValueofCards);
        SetCardOrder(PlayerBValueofCards);
        SetCardOrder(PlayerCValueofCards);

        // The main player's hand is fanned out across two rows; the other hands are stacked.
        FindAndSetGameObjectsForMainPlayer(MainPlayerIndexCards, MainPlayerValueofCards, MainPlayerPlaceHolder,MainPlayerPlaceHolderUst ,MainPlayerGamePlace);
        FindAndSetGameObjects(PlayerAIndexCards, PlayerAValueofCards, PlayerAPlaceHolder, APlayerGamePlace);
        FindAndSetGameObjects(PlayerBIndexCards, PlayerBValueofCards, PlayerBPlaceHolder, BPlayerGamePlace);
        FindAndSetGameObjects(PlayerCIndexCards, PlayerCValueofCards, PlayerCPlaceHolder, CPlayerGamePlace);

        SetValueCardsAfterSelection();

    }

    /// <summary>
    /// Draws a random position below MaxlimitOfArray, retrying while that entry is already marked,
    /// so at least one entry in range must still be at or below 1000 or the loop never ends. Later
    /// draws need more retries as the pool empties.
    /// </summary>
    public void PickCard(int UserIndex, int[] SetArrayValue, int[] GetValueArray, int MaxlimitOfArray)
    {
        Debug.Log(" BatakSingCardContorler - PickCard calisiyor");

        do
        {
            cardvalue = Random.Range(0, MaxlimitOfArray);
        }
        while (GetValueArray[cardvalue] > 1000);

        // Marking the source entry keeps later draws from taking it, and the hand slot receives
        // the marked value; for example, 221 becomes 1221 in both places.
        GetValueArray[cardvalue] = GetValueArray[cardvalue] + 1000;
        SetArrayValue[UserIndex] = GetValueArray[cardvalue];
    }
    /// <summary>
    /// Exchange sort, ascending: each position is compared with every later one and swapped when
    /// larger. Example: 1213, 1121, 1305 becomes 1121, 1213, 1305, so a hand is grouped by suit
    /// block with the 21 card last in its suit.
    /// </summary>
    public void SetCardOrder(int[] PlayerArray)
    {
        Debug.Log(" BatakSingCardContorler - SetCardOrder calisiyor");

        for (int counter = 0; counter < 13; counter++)
        {
            for (int counter2 = counter; counter2 < 13; counter2++)
            {
                if (PlayerArray[counter] > PlayerArray[counter2])
                {
                    int temp = PlayerArray[counter];
                    PlayerArray[counter] = PlayerArray[counter2];
                    PlayerArray[counter2] = temp;
                }
            }
        }
    }
    /// <summary>
    /// For each hand slot, scans all 52 faces for the equal value; since values are unique, exactly
    /// one face matches. That face is placed and its position recorded in Index.
    /// </summary>
    public void FindAndSetGameObjects (int[] Index, int[] PlayerCards, Transform PlaceHolder, Transform PlayerEndPosition)
    {
        Debug.Log(" BatakSingCardContorler - FindAndSetGameObjects calisiyor");

        for (int counter = 0; counter < 13; counter++)
        {
            for (int counter2 = 51; counter2 >= 0; counter2--)
            {
                if (GameValueofCards[counter2] == PlayerCards[counter])
                {
                    SetGameObjectsPlaces(Faces[counter2], counter, PlaceHolder, PlayerEndPosition);
                    Index[counter] = counter2;
                }
            }
        }
    }
    /// <summary>
    /// Slots 0 to 6 are laid along PlaceHolder and slots 7 to 12 along PlaceHolderUst.
    /// </summary>
    public void FindAndSetGameObjectsForMainPlayer(int[] Index, int[] PlayerCards, Transform PlaceHolder, Transform PlaceHolderUst,Transform PlayerEndPosition)
    {
        Debug.Log(" BatakSingCardContorler - FindAndSetGameObjectsForMainPlayer calisiyor");

        for (int counter = 0; counter < 7; counter++)
        {
            for (int counter2 = 51; counter2 >= 0; counter2--)
            {
                if (GameValueofCards[counter2] == PlayerCards[counter])
                {
                    SetGameObjectsPlacesForPlayer(Faces[counter2], counter, PlaceHolder, PlayerEndPosition);
                    Index[counter] = counter2;
                }
            }
        }

        for (int counter = 7; counter < 13; counter++)
        {
            for (int counter2 = 51; counter2 >= 0; counter2--)
            {
                if (GameValueofCards[counter2] == PlayerCards[counter])
                {
                    SetGameObjectsPlacesForPlayer(Faces[counter2], counter, PlaceHolderUst, PlayerEndPosition);
                    Index[counter] = counter2;
                }
            }
        }
    }
    /// <summary>
    /// The anchor is not moved, so every card of that hand sits on the same point. StartPosition
    /// receives the anchor Transform itself, not a copy of its position.
    /// </summary>
    public void SetGameObjectsPlaces(GameObject Card, int NoCard, Transform PlaceHolder, Transform PlayerEndPosition)
    {
        Debug.Log(" BatakSingCardContorler - SetGameObjectsPlaces calisiyor");

        temp = PlaceHolder.position;
        Card.transform.position = temp;
        PlaceHolder.position = temp;
        Card.GetComponent<KagitCardsAttributes>().StartPosition = PlaceHolder;
        Card.GetComponent<KagitCardsAttributes>().EndPosition = PlayerEndPosition;
    }
    public void SetGameObjectsPlacesForPlayer(GameObject Card, int NoCard, Transform PlaceHolder, Transform PlayerEndPosition)
    {
        Debug.Log(" BatakSingCardContorler - SetGameObjectsPlacesForPlayer calisiyor");

        temp = PlaceHolder.position;
        // Each card moves the anchor one step further, so the first card already sits one step
        // away from the start. Seven cards move it 12.6 in x and -1.995 in z. The anchor Transform
        // that every card's StartPosition refers to ends at the last card's position.
        temp = new Vector3(temp.x + 1.8f, temp.y, temp.z - 0.285f);
        Card.transform.position = temp;
        PlaceHolder.position = temp;
        Card.GetComponent<KagitCardsAttributes>().StartPosition = PlaceHolder;
        Card.GetComponent<KagitCardsAttributes>().EndPosition = PlayerEndPosition;
    }

    /// <summary>
    /// Turns a marked value back into its Faces position, following the numbering of SetCards.
    /// Example: 2321 is above 2300, becomes 1321, and 1321 % 1300 = 21 gives 2 * 13 = 26. A value
    /// of 1100 or below returns 0.
    /// </summary>
    public int FindIndexer(int value)
    {
        int Index = 0;

        // Values above 2100 carry two marks, from SetupNewValuesAfterSelection; one 1000 is
        // removed so the same suit bases apply.
        if (value > 2400)
        {
            value = value - 1000;
            Index = FindIndexCalculater(value, 1400, Index, 3);
            value = 0;
        }
        else if (value > 2300)
        {
            value = value - 1000;
            Index = FindIndexCalculater(value, 1300, Index, 2);
            value = 0;
        }
        else if (value > 2200)
        {
            value = value - 1000;
            Index = FindIndexCalculater(value, 1200, Index, 1);
            value = 0;
        }
        else if (value > 2100)
        {
            value = value - 1000;
            Index = FindIndexCalculater(value, 1100, Index, 0);
            value = 0;
        }

        else if (value > 1400)
        {
            Index = FindIndexCalculater(value, 1400, Index, 3);
            value = 0;
        }
        else if (value > 1300)
        {
            Index = FindIndexCalculater(value, 1300, Index, 2);
            value = 0;
        }
        else if (value > 1200)
        {
            Index = FindIndexCalculater(value, 1200, Index, 1);
            value = 0;
        }
        else if (value > 1100)
        {
            Index = FindIndexCalculater(value, 1100, Index, 0);
            value = 0;
        }

        return Index;
    }
    /// <summary>
    /// The remainder by the suit base is the card's rank; multi is the suit number.
    /// </summary>
    public int FindIndexCalculater(int value, int divided, int tempindex, int multi)
    {
        tempindex = value % divided;

        // Rank 21 maps to the first position of the suit block, the face that SetCards gave index
        // 0.
        if (tempindex == 21)
        {
            tempindex = multi * 13; // A
        }
        else if (tempindex < 21)
        {
            // Example: 1402 % 1400 = 2 gives 3 * 13 + 2 - 1 = 40, and Card 40 is 1 + 400 + 1 =
            // 402. A remainder above 21 is returned unchanged.
            tempindex = multi * 13 + tempindex - 1;
        }

        return tempindex;
    }

    /// <summary>
    /// Adds the dealt mark to every face attribute so those values equal the marked hand values,
    /// then signals BOT that the deal is finished.
    /// </summary>
    public void SetValueCardsAfterSelection()
    {
        Debug.Log(" BatakSingCardContorler - SetValueCardsAfterSelection calisiyor");

        for (int Counter = 0; Counter < 52; Counter++)
        {
            Faces[Counter].GetComponent<KagitCardsAttributes>().Value = Faces[Counter].GetComponent<KagitCardsAttributes>().Value + 1000;

        }
        BOT.StartIhaleProcess = true;
    }

    /// <summary>
    /// Stacks all 52 faces on this object's position.
    /// </summary>
    public void RESETAllCardsPosition()
    {
        Debug.Log(" BatakSingCardContorler - RESETAllCardsPosition calisiyor");

        for (int Counter = 0; Counter < 52; Counter++)
        {
            Faces[Counter].transform.position = this.transform.position;
        }
    }

    /// <summary>
    /// Clears the selection flag; PA starts the first card only when BOT.FirstSarter is 0.
    /// </summary>
    public void ActionsAfterKozSelection()
    {
        Debug.Log(" BatakSingCardContorler - ActionsAfterKozSelection calisiyor");

        IsKozSelected = false;

        if (BOT.FirstSarter == 0)
        {
            PA.StartFirstCard(0);
        }
    }

    /// <summary>
    /// Adds a second 1000 to the 13 faces starting at StartPoint, both on the face attributes and
    /// in every hand that holds them. StartPoint must be at most 39; a multiple of 13 covers
    /// exactly one suit block, for example 26 turns 1321 into 2321.
    /// </summary>
    public void SetupNewValuesAfterSelection(int StartPoint)
    {
        Debug.Log(" BatakSingCardContorler - SetupNewValuesAfterSelection calisiyor");

        int EndPoint = StartPoint + 13;

        for (int Counter = StartPoint; Counter < EndPoint; Counter++)
        {
            Faces[Counter].GetComponent<KagitCardsAttributes>().Value = Faces[Counter].GetComponent<KagitCardsAttributes>().Value + 1000;
        }

        UpdateCardsValueofPlayers(MainPlayerValueofCards, MainPlayerIndexCards, StartPoint, EndPoint);
        UpdateCardsValueofPlayers(PlayerAValueofCards, PlayerAIndexCards, StartPoint, EndPoint);
        UpdateCardsValueofPlayers(PlayerBValueofCards, PlayerBIndexCards, StartPoint, EndPoint);
        UpdateCardsValueofPlayers(PlayerCValueofCards, PlayerCIndexCards, StartPoint, EndPoint);
    }

    /// <summary>
    /// For each hand slot whose face position in ChangeIndex lies in [Starter, Finisher), adds 1000
    /// to the value in the same slot. This relies on the index arrays filled during dealing.
    /// </summary>
    public void UpdateCardsValueofPlayers(int[] ChangeValues, int[] ChangeIndex, int Starter, int Finisher)
    {
        Debug.Log(" BatakSingCardContorler - UpdateCardsValueofPlayers calisiyor");

        for (int i = 0; i < 13; i++)
        {
            for (int j = Starter; j < Finisher; j++)
            {
                if (ChangeIndex[i] == j)
                {
                    ChangeValues[i] = ChangeValues[i] + 1000;
                }
            }
        }
    }
}
