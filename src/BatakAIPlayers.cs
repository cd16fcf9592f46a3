using UnityEngine;

/// <summary>
/// Computer opponent that sorts a hand by suit, builds a list of playable lead cards and puts one
/// in the middle; players 1 to 3 are handled, any other WHO does nothing.
/// </summary>
public class BatakAIPlayers : MonoBehaviour {

	//################# AI GAME VALUES #################//

	//value of single card from game controller
	//all hand cards of each player will be sent to method
	public BatakSingCardControler			SCC;
	public BatakPlayerActions				PA;
	public BatakPlayersAttributes			PAT;
	public BatakOyunTakip					OT;

	//################# AI Game Sample BEGIN #################//

	//total cards computer player has
	public int CountTotalEl;

	//Counters of cards in hand of players
	//This values must be sent to AI Players
	public int SinekCounter;
	public int KaroCounter;
	public int KupaCounter;
	public int MacaCounter;

	public int BigSinek;
	public int BigKaro;
	public int BigKupa;
	public int BigMaca;

	public int KozNumber;
	public int NonKozNumber;

	public int PossibleKozNumber;
	public int PossibleNonKozNumber;

	//total cards will be played 
	//when Possible array is full player will play this
	//should be NULL when game restarted
	//5X Game Variable
	public int[] EnteredCards = new int[53];  	
	//posible cards i can throw
	public int[] PosibleCards = new int[53];  	
	//posible cards i can throw
	public int[] PosibleCardsInd = new int[53]; 	
	//size of possible array
	public int FlagCounter;	
	
	//Cards of players sorted from biggest to smallest
	//All arrays should be set to null when hand finished
	public int[] A_SINEK = new int[13];  
	public int[] A_KARO = new int[13];  
	public int[] A_KUPA = new int[13];  	
	public int[] A_MACA = new int[13];  	
	
	//These arrays include arrays' indexes of cards type with A_SINEK laros
	public int[] A_SINEKINDEX = new int[13];  	
	public int[] A_KAROINDEX = new int[13];  
	public int[] A_KUPAINDEX = new int[13];  
	public int[] A_MACAINDEX = new int[13];  
	
	//this values to calculate POSIBLE CARDS ARRAYS
	public int				TempStart;	
	//Game Flag
	public bool				CanSinek;
	public bool				CanKaro;
	public bool				CanKupa;
	public bool				CanMaca;
	public bool				CanPlay;
	//################# AI Game Sample END #################//
	
	// Use this for initialization
	void Start () {

		//reset game variables
		CountTotalEl = 0;
		SinekCounter = 0;
		KaroCounter = 0;
		KupaCounter = 0;
		MacaCounter = 0;
		FlagCounter	= 0;
		CanSinek	= true;
		CanKaro = true;
		CanKupa	= true;
		CanMaca	= true;
		
	}//Start Func
	
	//call this method in game to get first card and set
	//this for each player in Start Method
	public void PickFirstCard(int WHO)
	{
		//which player want to guess
		if(WHO == 1)
		{
			//target
			SaveCards(SCC.PlayerAValueofCards,SCC.PlayerAIndexCards,A_SINEK,A_KARO,A_KUPA,A_MACA,A_SINEKINDEX,A_KAROINDEX,A_KUPAINDEX,A_MACAINDEX,WHO);
			
			// SaveCards must run first, since it fills PosibleCards, which ChooseFirstCard reads
			// as the preferred pool before falling back to the full hand.
			ChooseFirstCard(PosibleCards, PosibleCardsInd,WHO,SCC.APlayerGamePlace, SCC.PlayerAValueofCards, SCC.PlayerAIndexCards);
		}
		else if(WHO == 2)
		{
			SaveCards(SCC.PlayerBValueofCards,SCC.PlayerBIndexCards,A_SINEK,A_KARO,A_KUPA,A_MACA,A_SINEKINDEX,A_KAROINDEX,A_KUPAINDEX,A_MACAINDEX,WHO);
			
			ChooseFirstCard(PosibleCards, PosibleCardsInd,WHO,SCC.BPlayerGamePlace,SCC.PlayerBValueofCards,SCC.PlayerBIndexCards);
		}
		else if(WHO == 3)
		{
			SaveCards(SCC.PlayerCValueofCards,SCC.PlayerCIndexCards,A_SINEK,A_KARO,A_KUPA,A_MACA,A_SINEKINDEX,A_KAROINDEX,A_KUPAINDEX,A_MACAINDEX,WHO);
			
			ChooseFirstCard(PosibleCards, PosibleCardsInd,WHO,SCC.CPlayerGamePlace,SCC.PlayerCValueofCards,SCC.PlayerCIndexCards);
		}


	}//PickFirstCard Func

	//fonksiyonda kullanacagimiz degisken değerleri atıyoruz
	public void ChooseFirstCard (int[] PlayerValue, int[] PlayerIndex,
	                            int WHOAMI, Transform EndPosition,
	                            int[] OrjPlayerValue, int[] OrjPlayerIndex)
	{
		//Rastgele tıro almak icin Range anahtarı girildi, max 13 yazsakda mantıklı olanı 12 olarak atadık
		int IndexRandom = Random.Range(0,13);
		// Counts in the full hand are kept in fields; the KozNumber argument is ignored because
		// the callee resets it to zero.
		KozNumber = CheckNumberOfKoz(OrjPlayerValue,KozNumber);
		NonKozNumber = CheckNumberOfNONKoz(OrjPlayerValue,NonKozNumber);

		PossibleKozNumber = CheckNumberOfKoz(PlayerValue,PossibleKozNumber);
		PossibleNonKozNumber = CheckNumberOfNONKoz(PlayerValue,PossibleNonKozNumber);

		//koz henuz acilmadiysa oyundaki en buyuk magnitude 2000 den kucuk olmalı
		if (PlayerValue[0] != 0)
		{
			// With trumps open any non-empty slot of the filtered pool may be led, so only empty
			// slots are skipped.
			if(OT.CanKoz)
			{
				//cunku ustte tanımlı degiskenleri yukarıdaki if icinde if ile atıyoruz
				while(PlayerValue[IndexRandom] == 0)
				{
					IndexRandom = Random.Range(0,13);
				}
				PA.MiddleCardsVALUE[WHOAMI] = PlayerValue[IndexRandom];
				PA.MiddleCardsINDEX[WHOAMI] = PlayerIndex[IndexRandom];
			}
			else if(!OT.CanKoz)
			{
				// Trumps not open and the filtered pool holds only trumps: fall back to non-trump
				// cards in the full hand, or to a trump when the full hand holds only trumps.
				if(PossibleNonKozNumber == 0 )
				{
					while(OrjPlayerValue[IndexRandom] == 0 || (OrjPlayerValue[IndexRandom] > 2000 && NonKozNumber > 0))
					{
						IndexRandom = Random.Range(0,13);
					}
					PA.MiddleCardsVALUE[WHOAMI] = OrjPlayerValue[IndexRandom];
					PA.MiddleCardsINDEX[WHOAMI] = OrjPlayerIndex[IndexRandom];
				}
				else if (PossibleNonKozNumber > 0)
				{
					// Value above 2000 marks a trump, so these are rejected while trumps may not
					// be led; the loop spins forever if every non-empty slot is a trump.
					while(PlayerValue[IndexRandom] == 0 || PlayerValue[IndexRandom] > 2000)
					{
						IndexRandom = Random.Range(0,13);
					}
					PA.MiddleCardsVALUE[WHOAMI] = PlayerValue[IndexRandom];
					PA.MiddleCardsINDEX[WHOAMI] = PlayerIndex[IndexRandom];
				}

			}
			


		}//if sonu
		//secilmis kart 0 ise oyundaki orjinal verilere gore random atama yapıyoruz
		else if(PlayerValue[0] == 0)
		{
			// Empty filtered pool: pick from the full hand instead, with the same trump rule as
			// above.
			if(OT.CanKoz)
			{
				while(OrjPlayerValue[IndexRandom] == 0)
				{
					IndexRandom = Random.Range(0,13);
				}
			}
			else if(!OT.CanKoz)
			{
				// A hand of only trumps may lead a trump even before trumps are open.
				if(NonKozNumber == 0)
				{
					while(OrjPlayerValue[IndexRandom] == 0)
					{
						IndexRandom = Random.Range(0,13);
					}
				}

				else if (NonKozNumber > 0)
				{
					while(OrjPlayerValue[IndexRandom] == 0 || OrjPlayerValue[IndexRandom] > 2000)
					{
						IndexRandom = Random.Range(0,13);
					}
				}
			}
			PA.MiddleCardsVALUE[WHOAMI] = OrjPlayerValue[IndexRandom];
			PA.MiddleCardsINDEX[WHOAMI] = OrjPlayerIndex[IndexRandom];
		}
		//generals
		PAT.BiggestCardInGame = PA.MiddleCardsVALUE[WHOAMI];
		// Recording the played card by its index lets FindYourStrategy later see which high cards
		// are already out.
		EnteredCards[PA.MiddleCardsINDEX[WHOAMI]] = PA.MiddleCardsVALUE[WHOAMI];
		// Value divided by 100 gives the card type, e.g. 1113 / 100 = 11.
		PAT.cardtype = PA.MiddleCardsVALUE[WHOAMI]/100;

		// Only the first card of the trick sets ValueofFirstCard; zero means not yet set.
		if (PA.ValueofFirstCard == 0)
		{
			PA.ValueofFirstCard = PA.MiddleCardsVALUE[WHOAMI];
		}

		//sıfır atayıp atamadigimizi kontrol ediyoruz
		PA.ArrayZeroAffect[WHOAMI] = 1;
		
		PAT.MoveTheCardMiddle(PA.MiddleCardsINDEX,EndPosition,PA.MiddleCardsVALUE,WHOAMI,true);
		
		PA.ValuOfMiddleCards[WHOAMI] = PA.MiddleCardsVALUE[WHOAMI];
		PA.StartOfPlayer = WHOAMI;

		//transfer indis of player cards to real script
		PA.CountsPlayersTurn++;

		// Turn counter is advanced before WhoseTurn so the next player sees the updated count.
		PA.WhoseTurn();


	}//ChooseFirstCard Func
	
	/////////////////////////////////////////////////////////////
	/// BUNLAR SAMPLE COUNTERLAR VE RESETLERI COUNTER'LARIN  ////
	/// degerlerının gonderilmesi  										////
	/////////////////////////////////////////////////////////////
	
	public int CheckNumberOfKoz(int[] OrginalArray,int TmpKozNumber)
		{
		// Counts cards above 2000, i.e. trumps, in the first 13 slots; the incoming value is
		// discarded.
		int a = 0;
		TmpKozNumber = 0;
			for (a = 0; a < 13; a++)
			{
				if(OrginalArray[a] > 2000)
				{
				TmpKozNumber++;
				}
			}
		return TmpKozNumber;
		}
		
		public int CheckNumberOfNONKoz(int[] OrginalArray,int TmpNonKozNumber)
		{
			// Counts cards strictly between 1000 and 2000, non-trumps; exactly 2000 falls in
			// neither count.
			int a = 0;
			TmpNonKozNumber = 0;
			for (a = 0; a < 13; a++)
			{
				if(OrginalArray[a] > 1000 && OrginalArray[a] < 2000)
				{
					TmpNonKozNumber++;
				}
			}
		return TmpNonKozNumber;
		}
		/////////////////////////////////////////////////////////////
		//// Save cards of each player with its counterses        ////
		//// this method seperates cards in hand to different     ////
		/////////////////////////////////////////////////////////////
		public void SaveCards(int[] PlayerValues, int[] PlayerIndex, 
		                      int[] Sinek,int[] Karo,int[] Kupa,int[] Maca,
		                      int[] SinekIn,int[] KaroIn,int[] KupaIn,int[] MacaIn,
		                      int PlayerNum)
		{
		int a = 0;
		int PlainValue = 0;

		for (a = 0; a < 13 ; a++)
			{
			//gelen kart degerlerinde olabilecek ihtimalleri temizliyoruz
			// Dropping the thousands leaves suit in the hundreds and rank in the low digits, e.g.
			// 2412 % 1000 = 412, a spade of rank 12.
			PlainValue = PlayerValues[a] % 1000;
			if(PlainValue>100 && PlainValue < 150)
			{
				Sinek[SinekCounter] = PlayerValues[a];
				SinekIn[SinekCounter] = PlayerIndex[a];
				// Holds the slot of the last card of this suit written, which is the top card only
				// if the hand arrives sorted low to high.
				BigSinek = SinekCounter;
				// Counters are fields and are not reset here; ResetAllVakues must run between
				// hands or they keep growing and overrun the 13-slot arrays.
				SinekCounter++;
			}
			if(PlainValue>200 && PlainValue < 250)
			{
				Karo[KaroCounter] = PlayerValues[a];
				KaroIn[KaroCounter] = PlayerIndex[a];
				BigKaro = KaroCounter;
				KaroCounter++;
			}
			if(PlainValue>300 && PlainValue < 350)
			{
				Kupa[KupaCounter] = PlayerValues[a];
				KupaIn[KupaCounter] = PlayerIndex[a];
				BigKupa = KupaCounter;
				KupaCounter++;
			}
			if(PlainValue>400 && PlainValue < 450)
			{
				Maca[MacaCounter] = PlayerValues[a];
				MacaIn[MacaCounter] = PlayerIndex[a];
				BigMaca = MacaCounter;
				MacaCounter++;
			}
			}
			
			//refills this arrays to 13 because
			//AI player may not find possible card to throw
			//cards are not indexed below for the first and last index numbers
			//so there is possibility to restart the game or nullify
			SetZeroRestArray(Sinek,Karo,Kupa,Maca,
			                 SinekIn,KaroIn,KupaIn,MacaIn,
			                 PlayerNum);
			
			//Sends each type of cards to calculater
			//Clubs
			FindYourStrategy(Sinek, SinekIn, BigSinek, CanSinek);
			//Diamonds
			FindYourStrategy(Karo,KaroIn, BigKaro, CanKaro);
			//Hearts
			FindYourStrategy(Kupa,KupaIn, BigKupa, CanKupa);
			//Spades
			FindYourStrategy(Maca,MacaIn, BigMaca, CanMaca);
			
	}//SaveCards


	///////////////////////////////////////////////////
	///// THis method is a deluxe method//////////////
	///// It complements the value c of zeroRest///////
	//////to 13 to calculate POSSIBLE CARDS///////////
	///////////////////////////////////////////////////
	///// Rest method : this method completes////////
	//// the last indexes to 13 /////////////////////
	public void SetZeroRestArray(int[] Sinek,int[] Karo,int[] Kupa,int[] Maca,
	                             int[] SinekIn,int[] KaroIn,int[] KupaIn,int[] MacaIn,
                             	 int PlayerNum)
	{
		// Slot 12 is never padded, so it keeps whatever it held before.
		while(SinekCounter < 12)
		{
			Sinek[SinekCounter] = 0;
			SinekIn[SinekCounter] = 100;
			SinekCounter++;
		}
		while(KaroCounter < 12)
		{
			Karo[KaroCounter] = 0;
			KaroIn[KaroCounter] = 100;
			KaroCounter++;
		}
		
		while(KupaCounter < 12)
		{
			Kupa[KupaCounter] = 0;
			KupaIn[KupaCounter] = 100;
			KupaCounter++;
		}
		
		while(MacaCounter < 12)
		{
			Maca[MacaCounter] = 0;
			MacaIn[MacaCounter] = 100;
			MacaCounter++;
		}
		
		
	}//SetZeroRestArray
	///////////////////////////////////////////////////
	///// THis method finds your strategy to play/////
	/////Movement of cards are here //////////////////
	////// This is the main core ///////////////////////////
	///////////////////////////////////////////////////
	///// Explanation ////////////////////////////////
	///////////////////////////////////////////////////
	///// Cards are divided in types./////////////////
	///// According to type it is sorted in hand//////
	///// For that the biggest card game goes on//////
	///// For that zero rest method completes ////////
	///// For each type the type sent and is checked//
	///// and the possible cards of the type are /////
	///// sent to the possible array //////////////////
	///////////////////////////////////////////////////
	public void FindYourStrategy(int[] ValueCard, int[] IndexCard, int BigPlace, bool IsType)
	{
		
		// Rank of the highest card in this suit, e.g. 1113 % 100 = 13.
		int BigCard = ValueCard[BigPlace]%100;
		//start point of possible array also controls variable for its loop situation
		TempStart = BigPlace - 1;
		//Smallest point of possible array and also controls variable for its loop situation
		int ExtraPlace = BigPlace - 2;
		
		// A trump carries 1000 more, and the top card's face index (13 faces a suit) gives the suit.
		int KozAdd = ValueCard[BigPlace] > 2000 ? 1000 : 0;
		int FacePlace = IndexCard[BigPlace];
		int AceVal = 1021 + KozAdd;
		int KingVal = 1013 + KozAdd;
		int QueenVal = 1012 + KozAdd;
		int JackVal = 1011 + KozAdd;

		//for now which type of card will be starter for analyze
		//just for filter types
		if(FacePlace < 13)
		{
			AceVal = AceVal + 100;
			KingVal = KingVal + 100;
			QueenVal = QueenVal + 100;
			JackVal = JackVal + 100;
		}
		else if(FacePlace < 26)
		{
			if(FacePlace > 12)
			{
				AceVal = AceVal + 200;
				KingVal = KingVal + 200;
				QueenVal = QueenVal + 200;
				JackVal = JackVal + 200;
			}
		}
		else if(FacePlace < 39)
		{
			if(FacePlace > 25)
			{
				AceVal = AceVal + 300;
				KingVal = KingVal + 300;
				QueenVal = QueenVal + 300;
				JackVal = JackVal + 300;
			}
		}
		else if (FacePlace < 52)
		{
			if(FacePlace > 38)
			{
				AceVal = AceVal + 400;
				KingVal = KingVal + 400;
				QueenVal = QueenVal + 400;
				JackVal = JackVal + 400;
			}
		}

		// With the rank-13 card on top, the suit is skipped if the rank-21 card of that suit is
		// already out; otherwise leading starts just below the top, or two below if the rank-12
		// card sits there.
		if(BigCard == 13)
		{
			foreach(int All1 in EnteredCards)
			{
				if(All1.Equals(AceVal))
				{
					IsType = false;
				}
			}
			if (IsType)
			{
				
				// Clamped so a one-card suit does not read slot -1.
				if (ExtraPlace < 0)
				{
					ExtraPlace = 0;
				}
				if(ValueCard[ExtraPlace] == QueenVal)
				{
					TempStart = ExtraPlace;
				}
				SendToPosibleCards(ValueCard, IndexCard, IsType, TempStart);
				
			}//if sonu
		}//if sonu
		else if(BigCard == 12)
		{
			// Rank-12 on top is withheld only when both higher cards of the suit have been played.
			foreach(int All2 in EnteredCards)
			{
				if(All2.Equals(AceVal))
				{
					foreach(int All22 in EnteredCards)
					{
						if(All22.Equals(KingVal))
						{
							IsType = false;
						}
					}
				}
			}
			if (IsType)
			{
				if (ExtraPlace < 0)
				{
					ExtraPlace = 0;
				}
				if(ValueCard[ExtraPlace] == JackVal)
				{
					TempStart = ExtraPlace;
				}
				SendToPosibleCards(ValueCard, IndexCard, IsType, TempStart);
				
			}//if sonu
		}//if sonu
		else if(BigCard < 12 || BigCard == 21)
		{
			// Lower tops, and an ace (21) on top, give no reason to hold back, so the whole suit
			// from the top down is offered.
			TempStart = BigPlace;
			SendToPosibleCards(ValueCard, IndexCard, IsType, TempStart);
		}//else if if sonu		
	}//FindYourStrategy Func
	///////////////////////////////////////////////////
	///// Possible cards are sent to array////////////
	///// type sent to this ///////////////////////////
	///// This method checks which card will be sent////
	/////Final decisions are taken and each possible/////
	////// cards in each type is sent to array if//////
	////////decision is ok //////////////////////////////
	///////////////////////////////////////////////////
	public void SendToPosibleCards(int[] TypeValues,int[] TypeIndex, bool IsOk,int Place)
	{
		//just send all cards sequently
		if(IsOk)
		{
			while(Place >= 0)
			{
				// Values of 100 or less are padding and are skipped.
				if (TypeValues[Place] > 100)
				{
					PosibleCards[FlagCounter] = TypeValues[Place];
					PosibleCardsInd[FlagCounter] = TypeIndex[Place];
					
					FlagCounter++;
				}//if sonu
				Place--;

				//player play cards out of 13 this may occur
				if(FlagCounter > 12)
				{
					FlagCounter = 12;
				}
			}//while sonu
		}//if sonu
		
	}//SendToPosibleCards Func
	
	/// <summary>
	/// Must run before the next SaveCards because the suit counters and FlagCounter only
	/// accumulate.
	/// </summary>
	public void ResetAllVakues()
	{
		//reset game variables
		CountTotalEl = 0;
		SinekCounter = 0;
		KaroCounter  = 0;
		KupaCounter  = 0;
		MacaCounter  = 0;
		FlagCounter	 = 0;
		CanSinek	 = true;
		CanKaro		 = true;
		CanKupa		 = true;
		CanMaca		 = true;
		
		//Posible Cards Array will be nulled
		SetZeroAllArray(PosibleCards,13,"POSIBLE");
		//Types ArrayValues will be nulled
		SetZeroAllArray(A_SINEK,12,"SINEK");
		SetZeroAllArray(A_KARO,12,"KARO");
		SetZeroAllArray(A_KUPA,12,"KUPA");
		SetZeroAllArray(A_MACA,12,"MACA");
		//Types ArrayIndex will be nulled
		SetZeroAllIndex(PosibleCardsInd,13,"POSIBLE2");
		SetZeroAllIndex(A_SINEKINDEX,12,"SINEK2");
		SetZeroAllIndex(A_KAROINDEX,12,"KARO2");
		SetZeroAllIndex(A_KUPAINDEX,12,"KUPA2");
		SetZeroAllIndex(A_MACAINDEX,12,"MACA2");
		
	}
	//Zero arrayinde sıfır değerleini sıfırlıyoruz
	public void SetZeroAllArray(int[] ArrayReset, int num ,string ArrayName)
	{
		// Clears slots num down to 0 inclusive, so num 12 clears 13 slots; num must be below the
		// array length.
		while (num >= 0 )
		{
			ArrayReset[num] = 0;
			num-=1;
		}
		
	}

	public void SetZeroAllIndex(int[] ArrayReset, int num ,string ArrayName)
	{
		while(num >= 0)
		{
			// 100 is the empty marker for index arrays, matching SetZeroRestArray.
			ArrayReset[num] = 100 ;
			num-=1;
		}
		
	}

}//class
