/*
 * Builds a 52-card deck, deals 13 cards to each of four seats, sorts each hand and lays the card
 * objects out on the table. Each card carries an integer code: a hundreds digit for its suit group
 * (1 to 4), a rank part of 2 to 13 with 21 for the ace, and 1000 added each time the card is
 * marked as dealt or promoted. SetGame restores the moving placeholders, then SetCards runs the
 * chain through GiveCardsToPlayers, SetCardsPhase2 and Phase2GiveCardsToPlayers to
 * SetValueCardsAfterSelection, which starts bidding through BOT. FindIndexer turns a code back
 * into a Faces index, and SetupNewValuesAfterSelection adds another 1000 to one suit group's
 * thirteen cards.
 */
using UnityEngine;
using UnityEngine.UI;

public class BatakSingCardControler : MonoBehaviour 
{
	/// <summary>
	/// Card objects in deal order; indices 0-12, 13-25, 26-38 and 39-51 form the four suit groups
	/// whose codes SetCards computes from the index.
	/// </summary>
	public GameObject[] Faces = new GameObject[52];
	public int cardindex;
	public int cardvalue;
	
	/// <summary>
	/// Pool of the 28 codes left after the first six rounds; only slots 0 to 27 are read when
	/// dealing.
	/// </summary>
	public int[] TempCards = new int[52];
	/// <summary>
	/// Code of each card by Faces index; after dealing every entry carries the +1000 mark, so it
	/// compares equal to the hand arrays during lookup.
	/// </summary>
	public int[] GameValueofCards = new int[52];
	/// <summary>
	/// Hand codes per seat, 13 slots each, sorted ascending once dealt; the Index arrays below hold
	/// the matching Faces index for each slot.
	/// </summary>
	public int[] MainPlayerValueofCards = new int[13];
	public int[] PlayerAValueofCards = new int[13];
	public int[] PlayerBValueofCards = new int[13];
	public int[] PlayerCValueofCards = new int[13];
	public int[] MainPlayerIndexCards = new int [13];
	public int[] PlayerAIndexCards = new int[13];
	public int[] PlayerBIndexCards = new int[13];
	public int[] PlayerCIndexCards = new int[13];
	
	/// <summary>
	/// The main-hand placeholders move as cards are laid out, so their start positions are kept in
	/// the ORJ transforms and restored before each deal.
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
	
	public bool IsKozSelected;
	public bool IsArtirma;
	public bool CanPlay;
	public bool AllCardsKoz;
	
	/// <summary>
	/// Separate scene transforms whose positions serve only as saved copies of the placeholders
	/// above.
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
	public Vector3 temp;
	
	public BatakOyunTakip BOT;
	public BatakIhaleProcess IhP;
	public BatakPlayerActions PA;
	
	/// <summary>
	/// Next hand slot to fill: 0 to 5 in the first dealing phase, 6 to 10 in the second; slots 11
	/// and 12 are filled directly.
	/// </summary>
	public int CounterSet;
	
	public Button IsKozBtn;
	public Button IsArtirmaBtn;
	// Use this for initialization
	void Start () 
	{
		StoreTheOriginalPlaces();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetGame()
	{
		// Must run before SetCards, since laying out the main hand shifts its placeholders one
		// step per card.
		REStoreThePlacseFromOrginals();
		SetCards();
		IsKozSelected = false;
		IsArtirma = false;
		CounterSet = 0;
	}
	
	public void StoreTheOriginalPlaces()
	{
		// Copies world positions into the ORJ transforms; must run before any deal moves the
		// placeholders.
		ORJMainPlayerPlaceHolder.position = new Vector3(MainPlayerPlaceHolder.position.x,MainPlayerPlaceHolder.position.y,MainPlayerPlaceHolder.position.z);
		ORJMainPlayerPlaceHolderUst.position = new Vector3(MainPlayerPlaceHolderUst.position.x,MainPlayerPlaceHolderUst.position.y,MainPlayerPlaceHolderUst.position.z);
		ORJPlayerAPlaceHolder.position = new Vector3(PlayerAPlaceHolder.position.x,PlayerAPlaceHolder.position.y,PlayerAPlaceHolder.position.z);
		ORJPlayerBPlaceHolder.position = new Vector3(PlayerBPlaceHolder.position.x,PlayerBPlaceHolder.position.y,PlayerBPlaceHolder.position.z);
		ORJPlayerCPlaceHolder.position = new Vector3(PlayerCPlaceHolder.position.x,PlayerCPlaceHolder.position.y,PlayerCPlaceHolder.position.z);
		ORJPlaceHolder2.position = new Vector3(PlaceHolder2.position.x,PlaceHolder2.position.y,PlaceHolder2.position.z);
		ORJDagitmaA.position = new Vector3(DagitmaA.position.x,DagitmaA.position.y,DagitmaA.position.z);
		ORJDagitmaB.position = new Vector3(DagitmaB.position.x,DagitmaB.position.y,DagitmaB.position.z);
		ORJDagitmaC.position = new Vector3(DagitmaC.position.x,DagitmaC.position.y,DagitmaC.position.z);
		ORJDagitmaMain.position = new Vector3(DagitmaMain.position.x,DagitmaMain.position.y,DagitmaMain.position.z);
		ORJMainPlayerGamePlace.position = new Vector3(MainPlayerGamePlace.position.x,MainPlayerGamePlace.position.y,MainPlayerGamePlace.position.z);
		ORJAPlayerGamePlace.position = new Vector3(APlayerGamePlace.position.x,APlayerGamePlace.position.y,APlayerGamePlace.position.z);
		ORJBPlayerGamePlace.position = new Vector3(BPlayerGamePlace.position.x,BPlayerGamePlace.position.y,BPlayerGamePlace.position.z);
		ORJCPlayerGamePlace.position = new Vector3(CPlayerGamePlace.position.x,CPlayerGamePlace.position.y,CPlayerGamePlace.position.z);
	}
	
	public void REStoreThePlacseFromOrginals()
	{
		MainPlayerPlaceHolder.position = new Vector3(ORJMainPlayerPlaceHolder.position.x,ORJMainPlayerPlaceHolder.position.y,ORJMainPlayerPlaceHolder.position.z);
		MainPlayerPlaceHolderUst.position = new Vector3(ORJMainPlayerPlaceHolderUst.position.x,ORJMainPlayerPlaceHolderUst.position.y,ORJMainPlayerPlaceHolderUst.position.z);
		PlayerAPlaceHolder.position = new Vector3(ORJPlayerAPlaceHolder.position.x,ORJPlayerAPlaceHolder.position.y,ORJPlayerAPlaceHolder.position.z);
		PlayerBPlaceHolder.position = new Vector3(ORJPlayerBPlaceHolder.position.x,ORJPlayerBPlaceHolder.position.y,ORJPlayerBPlaceHolder.position.z);
		PlayerCPlaceHolder.position = new Vector3(ORJPlayerCPlaceHolder.position.x,ORJPlayerCPlaceHolder.position.y,ORJPlayerCPlaceHolder.position.z);
		PlaceHolder2.position = new Vector3(ORJPlaceHolder2.position.x,ORJPlaceHolder2.position.y,ORJPlaceHolder2.position.z);
		DagitmaA.position = new Vector3(ORJDagitmaA.position.x,ORJDagitmaA.position.y,ORJDagitmaA.position.z);
		DagitmaB.position = new Vector3(ORJDagitmaB.position.x,ORJDagitmaB.position.y,ORJDagitmaB.position.z);
		DagitmaC.position = new Vector3(ORJDagitmaC.position.x,ORJDagitmaC.position.y,ORJDagitmaC.position.z);
		DagitmaMain.position = new Vector3(ORJDagitmaMain.position.x,ORJDagitmaMain.position.y,ORJDagitmaMain.position.z);
		MainPlayerGamePlace.position = new Vector3(ORJMainPlayerGamePlace.position.x,ORJMainPlayerGamePlace.position.y,ORJMainPlayerGamePlace.position.z);
		APlayerGamePlace.position = new Vector3(ORJAPlayerGamePlace.position.x,ORJAPlayerGamePlace.position.y,ORJAPlayerGamePlace.position.z);
		BPlayerGamePlace.position = new Vector3(ORJBPlayerGamePlace.position.x,ORJBPlayerGamePlace.position.y,ORJBPlayerGamePlace.position.z);
		CPlayerGamePlace.position = new Vector3(ORJCPlayerGamePlace.position.x,ORJCPlayerGamePlace.position.y,ORJCPlayerGamePlace.position.z);
	}

	/// <summary>
	/// True only when every one of the 13 main-hand codes is either 0 or above 2000, the range
	/// reached after SetupNewValuesAfterSelection promotes a suit group; 2202 and 0 both count,
	/// 1202 does not.
	/// </summary>
	public bool IsCardsMainPlayerKoz()
	{
		AllCardsKoz = false;
		int counter = 0;
		for (int i = 0; i < 13; i++)
		{
			if(MainPlayerValueofCards[i] == 0 || MainPlayerValueofCards[i] >2000)
			{
				counter++;
			}
		}
		if(counter == 13)
		{
			AllCardsKoz = true;
		}
		else
		{
			AllCardsKoz = false;
		}
		return AllCardsKoz;
	}
	public void SetCards()
	{
		// We have to pus 4 different types of cards (1 : Kupa 2:Sinek 3: Maca 4: Karo)
		// As the Koz can be any of them, we set all cards to the table and separated the card types by 13 times increment

		int tempI = 0;
		// Worked codes: i=0 gives 0, then 20 for the ace, +100, +1 = 121; i=1 gives 1+100+1 = 102;
		// i=14 gives 1+200+1 = 202; i=39 gives 20+400+1 = 421. Each group spans x02 to x13 with
		// its ace at x21, above every other rank.
		for(int i = 0 ; i < 52 ; i++)
		{
			tempI = i % 13;
			
			if(tempI == 0) //Ace Parse
			{
				tempI = tempI + 20; // 20 is Ace Value
			}
			// Always true, so every card gets the first 100; each later group threshold adds
			// another, giving the hundreds digit 1 to 4.
			if(i >= 0) //Kupa
			{
				tempI = tempI + 100;
			}
			if(i > 12) // Sinek
			{
				tempI = tempI + 100; 
			}
			if(i > 25) //Maca
			{
				tempI = tempI + 100;
			}
			if(i > 38) // Karo
			{
				tempI = tempI + 100;
			}
		
			GameValueofCards[i] = tempI + 1;
			Faces[i].GetComponent<BatakCardsAttributes>().Value = tempI + 1; 			
			// Resets the tint of every renderer under the card to white for a new game.
			foreach (Renderer inchild in Faces[i].transform.GetComponentsInChildren<Renderer> ()) {
				inchild.material.color = Color.white;
				
			}
		}
		
		for(int i = 0 ; i < 52 ; i++)
		{
			// Lets each card object know its own Faces index.
			Faces[i].GetComponent<BatakCardsAttributes>().WhichCardInArray = i;
		}
		GiveCardsToPlayers();
	}
	
	public void GiveCardsToPlayers()
	{
		CounterSet = 0;
		// Six rounds of one random card per seat fill hand slots 0 to 5, 24 cards in all.
		while(CounterSet < 6)
		{
			PickCard(CounterSet,MainPlayerValueofCards,GameValueofCards,52);
			PickCard(CounterSet,PlayerAValueofCards,GameValueofCards,52);
			PickCard(CounterSet,PlayerBValueofCards,GameValueofCards,52);
			PickCard(CounterSet,PlayerCValueofCards,GameValueofCards,52);
			CounterSet++;
		}
		SetCardsPhase2();
	}
	public void SetCardsPhase2()
	{
		int DController = 0;
		
		for(int i = 0 ; i < 52 ; i++)
		{
			// Undealt cards still have codes below 1000; they are copied to TempCards and then
			// marked, so afterwards all 52 entries carry the mark. 52 - 24 leaves exactly 28.
			if(GameValueofCards[i] < 1000)
			{
				TempCards[DController] = GameValueofCards[i];
				GameValueofCards[i] = GameValueofCards[i] + 1000; // It is to sort out the used cards
				DController++;
			}

		}
		Phase2GiveCardsToPlayers();
	}
	public void Phase2GiveCardsToPlayers()
	{
		// Five more rounds fill slots 6 to 10, taking 20 of the 28 pooled codes at random and
		// leaving 8.
		while(CounterSet < 11)
		{
			PickCard(CounterSet,MainPlayerValueofCards,TempCards,28);
			PickCard(CounterSet,PlayerAValueofCards,TempCards,28);
			PickCard(CounterSet,PlayerBValueofCards,TempCards,28);
			PickCard(CounterSet,PlayerCValueofCards,TempCards,28);
			CounterSet++;
		}
		//##########  Last two cars
		int[] LastCards = new int [8];
		int DController = 0;
		
		// Collects the 8 unmarked pool codes in pool order; they go to slots 11 and 12 in seat
		// order with no further randomness.
		for(int i = 0 ; i < 28 ; i++)
		{
			if(TempCards[i] < 1000)
			{
				LastCards[DController] = TempCards[i];
				TempCards[i] = TempCards[i] + 1000; // It is to sort out the used cards
				DController++;
			}
		}
		// The +1000 matches the mark PickCard puts on dealt codes, so every hand entry equals its
		// GameValueofCards entry.
		MainPlayerValueofCards[11] = LastCards[0] + 1000;
		PlayerAValueofCards[11] = LastCards[1] + 1000;
		PlayerBValueofCards[11] = LastCards[2] + 1000;
		PlayerCValueofCards[11] = LastCards[3] + 1000;
		MainPlayerValueofCards[12] = LastCards[4] + 1000;
		PlayerAValueofCards[12] = LastCards[5] + 1000;
		PlayerBValueofCards[12] = LastCards[6] + 1000;
		PlayerCValueofCards[12] = LastCards[7] + 1000;
		// Ascending order groups each hand by suit group, then rank, ace last in its group, before
		// objects are placed in that order.
		SetCardOrder(MainPlayerValueofCards);
		SetCardOrder(PlayerAValueofCards);
		SetCardOrder(PlayerBValueofCards);
		SetCardOrder(PlayerCValueofCards);
		// Main-hand slots 0-6 go on one row and 7-12 on the upper row; the other seats stack their
		// cards on one point.
		FindAndSetGameObjectsForMainPlayer(MainPlayerIndexCards,MainPlayerValueofCards,MainPlayerPlaceHolder,MainPlayerPlaceHolderUst,MainPlayerGamePlace);
		FindAndSetGameObjects(PlayerAIndexCards,PlayerAValueofCards,PlayerAPlaceHolder,APlayerGamePlace);
		FindAndSetGameObjects(PlayerBIndexCards,PlayerBValueofCards,PlayerBPlaceHolder,BPlayerGamePlace);
		FindAndSetGameObjects(PlayerCIndexCards,PlayerCValueofCards,PlayerCPlaceHolder,CPlayerGamePlace);
		
		
		// Raises the Faces Value fields by 1000 to match the dealt codes, then flags bidding to
		// start.
		SetValueCardsAfterSelection();
	}
	
	/// <summary>
	/// Draws random indices in [0, MaxlimitOfArray) until it finds an entry at or below 1000, marks
	/// it by adding 1000 and stores the marked code in slot UserIndex. The loop ends only while an
	/// unmarked entry remains within the limit.
	/// </summary>
	public void PickCard(int UserIndex,int[] SetArrayValue,int[] GetValueArray,int MaxlimitOfArray)
	{
		do {
			cardvalue = Random.Range (0, MaxlimitOfArray);
		} while (GetValueArray [cardvalue] > 1000);
		
		GetValueArray [cardvalue] += 1000;
		SetArrayValue [UserIndex] = GetValueArray [cardvalue];		
	
	}
	/// <summary>
	/// In-place ascending sort: for each slot i, any later smaller value is swapped in, so slot i
	/// ends with the minimum of the rest. Example: 1302, 1121, 1205 becomes 1121, 1302, 1205, then
	/// 1121, 1205, 1302.
	/// </summary>
	public void SetCardOrder(int[] PlayerArray)
	{
		int tempSortValue = 0;
		for(int i = 0 ; i < 13 ; i++)
		{
			for(int sender = i ; sender < 13 ; sender++)
			{
				if(PlayerArray[i] > PlayerArray[sender])
				{
					tempSortValue = PlayerArray[i];
					PlayerArray[i] = PlayerArray[sender];
					PlayerArray[sender] = tempSortValue;
				}
			}
		}
	}
	/// <summary>
	/// For each hand slot, scans all 52 codes for the equal one (codes are unique, so one match),
	/// places that card object and records its Faces index.
	/// </summary>
	public void FindAndSetGameObjects(int[] Index,int[] PlayerCards,Transform PlaceHolder,Transform PlayerEndPosition)
	{
		for(int i = 0 ; i < 13 ; i++) 
		{
			for(int sender = 51 ; sender >= 0 ; sender--)
			{
				if(GameValueofCards[sender] == PlayerCards[i])
				{
					SetGameObjectsPlaces(Faces[sender],i,PlaceHolder,PlayerEndPosition);
					Index[i] = sender;
				}
			}
		}
	}
	/// <summary>
	/// Same lookup as FindAndSetGameObjects, but the first seven slots step along PlaceHolder and
	/// the last six along PlaceHolderUst.
	/// </summary>
	public void FindAndSetGameObjectsForMainPlayer(int[] Index,int[] PlayerCards,Transform PlaceHolder,Transform PlaceHolderUst,Transform PlayerEndPosition)
	{
		for(int i = 0 ; i < 7 ; i++) 
		{
			for(int sender = 51 ; sender >= 0 ; sender--)
			{
				if(GameValueofCards[sender] == PlayerCards[i])
				{
					SetGameObjectsPlacesForPlayer(Faces[sender],i,PlaceHolder,PlayerEndPosition);
					Index[i] = sender;
				}
			}
		}
		for(int i = 7 ; i < 13 ; i++) 
		{
			for(int sender = 51 ; sender >= 0 ; sender--)
			{
				if(GameValueofCards[sender] == PlayerCards[i])
				{
					SetGameObjectsPlacesForPlayer(Faces[sender],i,PlaceHolderUst,PlayerEndPosition);
					Index[i] = sender;
				}
			}
		}
	}
	/// <summary>
	/// The placeholder stays where it is, so every card of an opponent sits at one point;
	/// StartPosition and EndPosition receive the Transform objects themselves.
	/// </summary>
	public void SetGameObjectsPlaces(GameObject Card,int NoCard,Transform PlaceHolder,Transform PlayerEndPosition)
	{
		temp = PlaceHolder.position;
		Card.transform.position = temp;
		PlaceHolder.position = temp;
		Card.GetComponent<BatakCardsAttributes>().StartPosition = PlaceHolder;
		Card.GetComponent<BatakCardsAttributes>().EndPosition = PlayerEndPosition;
	}
	public void SetGameObjectsPlacesForPlayer(GameObject Card,int NoCard,Transform PlaceHolder,Transform PlayerEndPosition)
	{
		temp = PlaceHolder.position;
		// Steps 1.8 along x and 0.285 toward negative z, then leaves the placeholder there, so the
		// next card lands one step further along and slightly in front.
		temp = new Vector3(temp.x +1.8f,temp.y,temp.z-0.285f);
		Card.transform.position = temp;
		PlaceHolder.position = temp;
		Card.GetComponent<BatakCardsAttributes>().StartPosition = PlaceHolder;
		Card.GetComponent<BatakCardsAttributes>().EndPosition = PlayerEndPosition;
	}
	
	/// <summary>
	/// Maps a code back to its Faces index. Codes above 2100 are promoted and first lose 1000; the
	/// hundreds threshold then picks the group. Example: 2402 becomes 1402, 1402 % 1400 = 2, index
	/// 3*13 + 2 - 1 = 40, the face built with code 402. Codes at or below 1100 return 0.
	/// </summary>
	public int FindIndexer(int value)
	{
		int tempindex = 0;
		
		if(value > 2400)
		{
			value = value - 1000;
			tempindex = FindIndexCalculater(value,1400,tempindex,3);
			value = 0;
		}
		 else if(value > 2300)
		{
			value = value - 1000;
			tempindex = FindIndexCalculater(value,1300,tempindex,2);
			value = 0;
		}
		else if(value > 2200)
		{
			value = value - 1000;
			tempindex = FindIndexCalculater(value,1200,tempindex,1);
			value = 0;
		}
		else if(value > 2100)
		{
			value = value - 1000;
			tempindex = FindIndexCalculater(value,1100,tempindex,0);
			value = 0;
		}
		else if(value > 1400)
		{
			tempindex = FindIndexCalculater(value,1400,tempindex,3);
			value = 0;
		}
		else if(value > 1300)
		{
			tempindex = FindIndexCalculater(value,1300,tempindex,2);
			value = 0;
		}
		else if(value > 1200)
		{
			tempindex = FindIndexCalculater(value,1200,tempindex,1);
			value = 0;
		}
		else if(value > 1100)
		{
			tempindex = FindIndexCalculater(value,1100,tempindex,0);
			value = 0;
		}
		
		return tempindex;
	}
	/// <summary>
	/// The remainder is the rank part; an ace (21) maps to the group's first index, where SetCards
	/// built aces from i % 13 == 0, and rank r maps to group*13 + r - 1. Example: 1121 gives 21, so
	/// 0; 1113 gives 13, so 12.
	/// </summary>
	public int FindIndexCalculater(int value,int divided,int tempindex,int multi)
	{
			tempindex = value % divided;
			
			if(tempindex == 21)
			{
				tempindex = multi * 13;
			}
			else if(tempindex < 21)
			{
				tempindex = multi * 13+ tempindex - 1;
			}
			return tempindex;
	}
	public void SetValueCardsAfterSelection()
	{
		for(int i = 0 ; i < 52 ; i++)
		{
			// Runs once after dealing, taking Faces values from base codes to the same marked
			// codes the hands hold.
			Faces[i].GetComponent<BatakCardsAttributes>().Value = Faces[i].GetComponent<BatakCardsAttributes>().Value + 1000; 
		}
		BOT.StartIhaleProcess = true;
	}
	
	public void RESETAllCardsPosition() // For the next Ses Match
	{
		for(int i = 0 ; i < 52 ; i ++)
		{
			// Gathers every card object onto this controller's own position.
			Faces[i].transform.position = transform.position;
		}
	}
	public void ActionsAfterKozSelection()
	{
		// Clears the flag and the bidding texts through IhP, and calls PA.StartFirstCard(0) only
		// when BOT.FirstSarter is 0.
		IsKozSelected = false;
		IhP.ClearTexts();
		if(BOT.FirstSarter == 0)
		{	
			PA.StartFirstCard(0);
		}
	}
	/// <summary>
	/// StartPoint is a group's first Faces index (0, 13, 26 or 39); its 13 face values and the
	/// matching hand entries gain another 1000, lifting them above 2000. Example: StartPoint 13
	/// turns 1202 into 2202.
	/// </summary>
	public void SetupNewValuesAfterSelection(int StartPoint)
	{
		int EndPoint = StartPoint + 13;
		for(int i = StartPoint ; i < EndPoint ; i++)
		{
			Faces[i].GetComponent<BatakCardsAttributes>().Value = Faces[i].GetComponent<BatakCardsAttributes>().Value + 1000; 
		}
		UpdateCardsValueofPlayers(MainPlayerValueofCards,MainPlayerIndexCards,StartPoint,EndPoint);
		UpdateCardsValueofPlayers(PlayerAValueofCards,PlayerAIndexCards,StartPoint,EndPoint);
		UpdateCardsValueofPlayers(PlayerBValueofCards,PlayerBIndexCards,StartPoint,EndPoint);
		UpdateCardsValueofPlayers(PlayerCValueofCards,PlayerCIndexCards,StartPoint,EndPoint);
	}
	
	/// <summary>
	/// Checks each slot's stored Faces index; slots whose index falls in [Starter, Finisher) gain
	/// 1000, keeping hand codes in step with the Faces values just changed.
	/// </summary>
	public void UpdateCardsValueofPlayers(int[] ChangeValues,int[]ChangeIndex,int Starter,int Finisher)
	{
		for(int i = 0 ;i < 13 ; i++)
		{
			for(int sender = Starter ; sender < Finisher ; sender++)
			{
				if(ChangeIndex[i] == sender)
				{
					ChangeValues[i] = ChangeValues[i] + 1000;
				}
			}
		}
	}
	
}
