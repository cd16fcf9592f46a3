/*
 * Builds a 52-card deck of numeric values and deals 13 of them to each of four hands in random
 * rounds. It then sorts each hand, lays out the matching card objects, and later adds a further
 * mark to one block of 13 when a button handler chooses that block. SetGame drives a round: it
 * restores the anchor positions saved in Start, encodes the values in SetCards, and runs the deal
 * through GiveCardsToPlayers, SetCardsPhase2 and Phase2GiveCardsToPlayers. Dealt and placed values
 * are tagged by adding 1000, so GameValueofCards, the four hand arrays, TempCards and each card's
 * CardsAttributes.Value must stay in step. Layout ends by setting OT.StartIhaleProcess, and
 * SetClub, SetDiamond, SetHeart or SetSpade add another 1000 to one block afterwards.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using UnityEngine.UI;

/// <summary>
/// Every Transform, every Faces entry and the OT and IhP references must be assigned in the scene
/// before Start, because Start reads the anchor positions at once.
/// </summary>
public class SingCardControler : MonoBehaviour
{
    public  OyunTakip OT;
     public IhaleProcess IhP;
     public int cardindex;
     /// <summary>
     /// Holds the last array index chosen by PickCard or TestPickCard, not a card value.
     /// </summary>
     public int cardvalue;

    /// <summary>
    /// Both flags are cleared by SetGame, and IsKozSelected is also cleared by
    /// ActionsAfterKozSelection.
    /// </summary>
    public bool IsKozSelected;
    public bool IsArtirma;
    public bool CanPlay;
    /// <summary>
    /// Caches the last result of IsCardsMainPlayerKoz.
    /// </summary>
    public bool AllCardsKoz;

    /// <summary>
    /// Faces[i] is paired with GameValueofCards[i] by position, and each entry needs a
    /// CardsAttributes component.
    /// </summary>
    public GameObject[] Faces;
    /// <summary>
    /// MainPlayerPlaceHolder and MainPlayerPlaceHolderUst are moved one step per placed card, so
    /// their positions drift during a deal until they are restored.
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
 

    //ORJ
 
    public Transform ORJMainPlayerPlaceHolder;
    /// <summary>
    /// The ORJ transforms serve as storage for the starting positions of the live anchors above;
    /// StoreTheOriginalPlaces writes them and REStoreThePlacseFromOrginals reads them back.
    /// </summary>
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
    /// Phase-two pool that holds the 28 values left after the first six rounds, unmarked and in
    /// deck order; only indices 0 to 27 are used.
    /// </summary>
    public int[] TempCards= new int[52];
    /// <summary>
    /// Encoded deck: the hundreds digit gives the block (1 to 4) and the last two digits give the
    /// rank inside it, from 02 to 13, with 21 for the first card of each block.
    /// </summary>
    public int[] GameValueofCards= new int[52];
    /// <summary>
    /// The hand arrays hold deck values with the +1000 tag, sorted ascending after dealing, and
    /// gain another 1000 for cards in the chosen block.
    /// </summary>
    public int[] MainPlayerValueofCards= new int[13];
    public int[] PlayerAValueofCards = new int[13];
    public int[] PlayerBValueofCards = new int[13];
    public int[] PlayerCValueofCards = new int[13];
    
     /// <summary>
     /// Faces index for each sorted hand slot, written by the FindAndSet methods and read by
     /// UpdateCardsValueofPlayers.
     /// </summary>
     public int[] MainPlayerIndexCards = new int[13];
    public int[] PlayerAIndexCards = new int[13];
    public int[] PlayerBIndexCards = new int[13];
    public int[] PlayerCIndexCards = new int[13];

    /// <summary>
    /// Scratch position shared by the two placement methods.
    /// </summary>
    public Vector3 temp;
    /// <summary>
    /// Hand slot filled by the current dealing round: it is 6 after phase one and 11 after phase
    /// two, and SetGame sets it back to 0.
    /// </summary>
    public int CounterSet;

    public Button IsKozBtn;
    public Button IsArtirmaBtn;
 
 void Start()
 {
      // Saves the anchor positions once, before any placement has moved the main player's holders.
      StoreTheOriginalPlaces();
 }
  void Update()
    {
    }
    public void SetGame()
    {
          // Restoring must come before SetCards, because each main player placement shifts the
          // holders; without it, every new deal would start its rows where the last one ended.
          REStoreThePlacseFromOrginals();
        SetCards();
        
        // These resets run after the whole deal and layout, and CounterSet goes from 11 back to 0.
        IsKozSelected=false;
        IsArtirma=false;
        CounterSet=0;
    }
     public void StoreTheOriginalPlaces()
     {
         // Copies each position by value into a separate transform, so later moves of the live
         // anchors leave the saved copy unchanged.
         ORJMainPlayerPlaceHolder.position=new Vector3(MainPlayerPlaceHolder.position.x,MainPlayerPlaceHolder.position.y,MainPlayerPlaceHolder.position.z);
        ORJMainPlayerPlaceHolderUst.position=new Vector3(MainPlayerPlaceHolderUst.position.x,MainPlayerPlaceHolderUst.position.y,MainPlayerPlaceHolderUst.position.z);
        ORJPlayerAPlaceHolder.position=new Vector3(PlayerAPlaceHolder.position.x,PlayerAPlaceHolder.position.y,PlayerAPlaceHolder.position.z);
        ORJPlayerBPlaceHolder.position=new Vector3(PlayerBPlaceHolder.position.x,PlayerBPlaceHolder.position.y,PlayerBPlaceHolder.position.z);
        ORJPlayerCPlaceHolder.position=new Vector3(PlayerCPlaceHolder.position.x,PlayerCPlaceHolder.position.y,PlayerCPlaceHolder.position.z);
        ORJPlaceHolder2.position=new Vector3(PlaceHolder2.position.x,PlaceHolder2.position.y,PlaceHolder2.position.z);
        
        ORJDagitmaA.position=new Vector3(DagitmaA.position.x,DagitmaA.position.y,DagitmaA.position.z);
        ORJDagitmaB.position=new Vector3(DagitmaB.position.x,DagitmaB.position.y,DagitmaB.position.z);
        ORJDagitmaC.position=new Vector3(DagitmaC.position.x,DagitmaC.position.y,DagitmaC.position.z);
        ORJDagitmaMain.position=new Vector3(DagitmaMain.position.x,DagitmaMain.position.y,DagitmaMain.position.z);
        
        ORJMainPlayerGamePlace.position=new Vector3(MainPlayerGamePlace.position.x,MainPlayerGamePlace.position.y,MainPlayerGamePlace.position.z);
        ORJAPlayerGamePlace.position=new Vector3(APlayerGamePlace.position.x,APlayerGamePlace.position.y,APlayerGamePlace.position.z);
        ORJBPlayerGamePlace.position=new Vector3(BPlayerGamePlace.position.x,BPlayerGamePlace.position.y,BPlayerGamePlace.position.z);
        ORJCPlayerGamePlace.position=new Vector3(CPlayerGamePlace.position.x,CPlayerGamePlace.position.y,CPlayerGamePlace.position.z);
     }
     public void REStoreThePlacseFromOrginals()
     {
        MainPlayerPlaceHolder.position=  new Vector3(ORJMainPlayerPlaceHolder.position.x,ORJMainPlayerPlaceHolder.position.y,ORJMainPlayerPlaceHolder.position.z);
        MainPlayerPlaceHolderUst.position=new Vector3(ORJMainPlayerPlaceHolderUst.position.x,ORJMainPlayerPlaceHolderUst.position.y,ORJMainPlayerPlaceHolderUst.position.z);
        PlayerAPlaceHolder.position=new Vector3(ORJPlayerAPlaceHolder.position.x,ORJPlayerAPlaceHolder.position.y,ORJPlayerAPlaceHolder.position.z);
        PlayerBPlaceHolder.position=new Vector3(ORJPlayerBPlaceHolder.position.x,ORJPlayerBPlaceHolder.position.y,ORJPlayerBPlaceHolder.position.z);
        PlayerCPlaceHolder.position=new Vector3(ORJPlayerCPlaceHolder.position.x,ORJPlayerCPlaceHolder.position.y,ORJPlayerCPlaceHolder.position.z);
        PlaceHolder2.position=new Vector3(ORJPlaceHolder2.position.x,ORJPlaceHolder2.position.y,ORJPlaceHolder2.position.z);
        
        DagitmaA.position=new Vector3(ORJDagitmaA.position.x,ORJDagitmaA.position.y,ORJDagitmaA.position.z);
        DagitmaB.position=new Vector3(ORJDagitmaB.position.x,ORJDagitmaB.position.y,ORJDagitmaB.position.z);
        DagitmaC.position=new Vector3(ORJDagitmaC.position.x,ORJDagitmaC.position.y,ORJDagitmaC.position.z);
        DagitmaMain.position=new Vector3(ORJDagitmaMain.position.x,ORJDagitmaMain.position.y,ORJDagitmaMain.position.z);
        
        MainPlayerGamePlace.position=new Vector3(ORJMainPlayerGamePlace.position.x,ORJMainPlayerGamePlace.position.y,ORJMainPlayerGamePlace.position.z);
        APlayerGamePlace.position=new Vector3(ORJAPlayerGamePlace.position.x,ORJAPlayerGamePlace.position.y,ORJAPlayerGamePlace.position.z);
        BPlayerGamePlace.position=new Vector3(ORJBPlayerGamePlace.position.x,ORJBPlayerGamePlace.position.y,ORJBPlayerGamePlace.position.z);
        CPlayerGamePlace.position=new Vector3(ORJCPlayerGamePlace.position.x,ORJCPlayerGamePlace.position.y,ORJCPlayerGamePlace.position.z);
     }
     /// <summary>
     /// Counts hand slots that are 0 or above 2000 and returns true only when all 13 qualify; for
     /// example, 12 boosted cards plus one at 1105 give a count of 12 and return false.
     /// </summary>
     public bool IsCardsMainPlayerKoz()
     {
         AllCardsKoz=false;
         int temp=0;
         for(int i=0;i<13;++i)
         {
             if((MainPlayerValueofCards[i]==0)||(MainPlayerValueofCards[i]>2000))
             {
                 ++temp;
             }
         }
         if(temp==13)
         {
             AllCardsKoz=true;
         }   
         else
         {
             AllCardsKoz=false;
         }
         return AllCardsKoz;         
     }
  
   /// <summary>
   /// Encodes all 52 values, resets card colours and links each card object to its deck index, then
   /// starts the random deal.
   /// </summary>
   public void SetCards()
    {
        //tüm kartların bilgisi set ediliyor
                int temp=0;
        //General oyunda kullanılan tüm kartları gamevalueofcards arrayine storelyoruz
        for(int i=0;i<52;++i)
        {
            temp=i%13;   
            // A remainder of 0 becomes 20, so the first card of each block ends at 21, above the
            // others' 02 to 13.
            if(temp==0)
            {
                temp+=20;
            } 
            //For club
            if(i>=0)
            {
               // The condition i>=0 holds for every card, so each card gets the first 100, and
               // each later threshold adds one more, giving hundreds 1 to 4 across the four
               // blocks.
               temp+=100;
            }
            //For diamond
            if(i>12)
            {
                temp+=100;
            }
            //For heart
            if(i>25)
            {
                temp+=100;
            }
            //For sipath
            if(i>38)
            {
                temp+=100;
            }
            // Worked values: i=0 gives 20+100+1=121, i=1 gives 102, i=13 gives 221, i=51 gives
            // 12+400+1=413.
            GameValueofCards[i]=temp+1;
            //storelanan kartlara ilgili kart değerini atıyor           
            Faces[i].GetComponent<CardsAttributes>().Value=temp+1;
            //kartların içindeki renderer rengini beyaz olarak setliyor
            foreach(Renderer renderer in Faces[i].transform.GetComponentsInChildren<Renderer>())
            {
                renderer.material.color = Color.white;
            }
        }
        for(int i=0;i<52;++i)
        {
            // Stores the deck index on the card so that it can be traced back to its
            // GameValueofCards entry.
            Faces[i].GetComponent<CardsAttributes>().WhichCardInArray=i;
        }
       GiveCardsToPlayers();
    }
    
      /// <summary>
      /// Deals with no randomness: the main player gets deck indices 0 to 12, A gets 13 to 25, B
      /// gets 26 to 38 and C gets 39 to 51, and the deal then finishes like phase two.
      /// </summary>
      public void TestGiveCardsToPlayers()
    {
      int temp=0;
        for (int i=0;i<13; i++)
        {     
                TestPickCard(temp,MainPlayerValueofCards,GameValueofCards,i);
            temp++;
        } 
         temp=0; 
          for (int i=13;i<26; i++)
        {                          
                TestPickCard(temp,PlayerAValueofCards,GameValueofCards,i);
            temp++; 
        }
          temp=0;
          for (int i=26;i<39; i++)
        {            
         TestPickCard(temp,PlayerBValueofCards,GameValueofCards,i);
            temp++; 
        }
          temp=0;
          for (int i=39;i<52; i++)
        {            
           TestPickCard(temp,PlayerCValueofCards,GameValueofCards,i);
            temp++; 
        }
        //assending set card order
        SetCardOrder(MainPlayerValueofCards);
        SetCardOrder(PlayerAValueofCards);
        SetCardOrder(PlayerBValueofCards);
        SetCardOrder(PlayerCValueofCards);

         FindAndSetGameObjectsForMainPlayer(MainPlayerIndexCards,MainPlayerValueofCards,MainPlayerPlaceHolder,MainPlayerPlaceHolderUst,MainPlayerGamePlace);
        FindAndSetGameObjects(PlayerAIndexCards,PlayerAValueofCards,PlayerAPlaceHolder,APlayerGamePlace);
        FindAndSetGameObjects(PlayerBIndexCards,PlayerBValueofCards,PlayerBPlaceHolder,BPlayerGamePlace);
        FindAndSetGameObjects(PlayerCIndexCards,PlayerCValueofCards,PlayerCPlaceHolder,CPlayerGamePlace);
        SetValueCardsAfterSelection();
    }
    /// <summary>
    /// Marks the card at TestAdd as dealt with +1000, as PickCard does, and gives it to the slot.
    /// </summary>
    public void TestPickCard(int UserIndex,int[] SetArrayValue,int[] GetValueArray,int TestAdd )
    {
            cardvalue=TestAdd;
            GetValueArray[cardvalue]=GetValueArray[cardvalue]+1000;
            SetArrayValue[UserIndex]=GetValueArray[cardvalue];
    }
    /// <summary>
    /// Six rounds of four random picks from the whole deck fill slots 0 to 5 of every hand, marking
    /// 24 entries of GameValueofCards.
    /// </summary>
    public void GiveCardsToPlayers()
    {
        CounterSet=0;
         while(CounterSet<6)
         {
            PickCard(CounterSet,MainPlayerValueofCards,GameValueofCards,52);
            PickCard(CounterSet,PlayerAValueofCards,GameValueofCards,52);
            PickCard(CounterSet,PlayerBValueofCards,GameValueofCards,52);
            PickCard(CounterSet,PlayerCValueofCards,GameValueofCards,52);
            CounterSet++;
         }


        
        SetCardsPhase2();


    }
    /// <summary>
    /// Moves the 28 undealt values into TempCards without the tag and tags them in
    /// GameValueofCards. After this every deck entry equals its value plus 1000, which the later
    /// lookups match against.
    /// </summary>
    public void SetCardsPhase2()
    {
            //burada ki amaç second stageden cardslerini cekmek yani tekrardan çekleen cardlari mevcut arraydan çıkartmak ve temp arraya elle setlemek
        int temp=0;
        int tempcounter=0;
        for(int i=0;i<52;++i)
        {
            // Dealt entries are already above 1000, so this test selects exactly the undealt ones.
            if(GameValueofCards[i]<1000)//anlamı hala çekilmemiş kartları; eğer biri set edilmişse o otamatik olarak 1000 e tamamlanıyor
            { 
                temp=GameValueofCards[i];
                GameValueofCards[i]=GameValueofCards[i]+1000;
                TempCards[tempcounter]=temp;//ve bunuda temppCardsa storelıcaz
                tempcounter++;//temp cardin index counterFI
            }
        }
        Phase2GiveCardsToPlayers();        
    }
    public void Phase2GiveCardsToPlayers()
    {
        // Continues from CounterSet, which is 6 here, for five rounds (slots 6 to 10), drawing 20
        // of the 28 pooled values and leaving 8.
        while(CounterSet<11)//buraya user countere basta set ettigimiz değeri veriyoruz yani mevcut değerini
        {
            PickCard(CounterSet,MainPlayerValueofCards,TempCards,28);
            PickCard(CounterSet,PlayerAValueofCards,TempCards,28);
            PickCard(CounterSet,PlayerBValueofCards,TempCards,28);
            PickCard(CounterSet,PlayerCValueofCards,TempCards,28);
            CounterSet++;
        }
      
           // The 8 leftovers are gathered in TempCards order, not at random: the first four go to
           // slot 11 of the main player, A, B and C in turn, and the next four go to slot 12.
           int[] IndexCalculates= new int[8];
          int countertemp=0;
          for(int i=0;i<28;++i)
          {
              if(TempCards[i]<1000)
              {
                  IndexCalculates[countertemp]=TempCards[i];
                  TempCards[i]=TempCards[i]+1000;
                  countertemp++;
              }
              
          }
          // Adds the tag so these slots match the already tagged GameValueofCards entries.
          MainPlayerValueofCards[11]=IndexCalculates[0]+1000;
          PlayerAValueofCards[11]=IndexCalculates[1]+1000;
          PlayerBValueofCards[11]=IndexCalculates[2]+1000;
          PlayerCValueofCards[11]=IndexCalculates[3]+1000;
          MainPlayerValueofCards[12]=IndexCalculates[4]+1000;
          PlayerAValueofCards[12]=IndexCalculates[5]+1000;
          PlayerBValueofCards[12]=IndexCalculates[6]+1000;
          PlayerCValueofCards[12]=IndexCalculates[7]+1000;
        SetCardOrder(MainPlayerValueofCards);
        SetCardOrder(PlayerAValueofCards);
        SetCardOrder(PlayerBValueofCards);
        SetCardOrder(PlayerCValueofCards);
        // The full layout is run only now, once all 13 slots of every hand are filled and sorted.
        FindAndSetGameObjectsForMainPlayer(MainPlayerIndexCards,MainPlayerValueofCards,MainPlayerPlaceHolder,MainPlayerPlaceHolderUst,MainPlayerGamePlace);
        FindAndSetGameObjects(PlayerAIndexCards,PlayerAValueofCards,PlayerAPlaceHolder,APlayerGamePlace);
        FindAndSetGameObjects(PlayerBIndexCards,PlayerBValueofCards,PlayerBPlaceHolder,BPlayerGamePlace);
        FindAndSetGameObjects(PlayerCIndexCards,PlayerCValueofCards,PlayerCPlaceHolder,CPlayerGamePlace);
        SetValueCardsAfterSelection();
      
    }

    /// <summary>
    /// 
    /// PickCard fonksiyonunun amacı : kartları dağıtmak dağıttığı zaman seçilen kartın değerine 1000 ekleyerek çekildi olarak işaretlemek
    /// </summary>
    public void PickCard(int UserIndex,int[] SetArrayValue,int[] GetValueArray,int MaxlimitOfArray )
    {
        // Redraws until it hits an entry not above 1000, so the array must hold such an entry
        // below MaxlimitOfArray or the loop never ends. The hand slot receives the tagged value,
        // for example 1121 for deck value 121.
        do
        {
            cardvalue=UnityEngine.Random.Range(0,MaxlimitOfArray);
        }while(GetValueArray[cardvalue]>1000);
                GetValueArray[cardvalue]=GetValueArray[cardvalue]+1000;
                SetArrayValue[UserIndex]=GetValueArray[cardvalue];        
    }
    /// <summary>
    /// Sorts the first 13 entries ascending in place by swapping whenever an earlier entry is
    /// larger than a later one.
    /// </summary>
    public void SetCardOrder(int[] PlayerArray)
    {
        int temp=0;
        for(int i =0;i<13;++i)
        {
            for(int j=i;j<13;++j )
            {
                if(PlayerArray[i]>PlayerArray[j])
                {
                    temp=PlayerArray[i];
                    PlayerArray[i]=PlayerArray[j];
                    PlayerArray[j]=temp;
                }
            }
        }
    }
    /// <summary>
    /// For each sorted slot, scans the deck from 51 down to 0 for the equal value and records the
    /// deck index. Values are unique, so exactly one card matches. All 13 cards land on the same
    /// spot, because SetGameObjectsPlaces leaves the holder where it is.
    /// </summary>
    public void FindAndSetGameObjects(int[] Index, int[] PlayerCards,Transform PlaceHolder,Transform PlayerEndPosition)
    {
        //tüm kartları gameObjectlere atayan card manager
        int counterP=0;
      int counterk=51;
      for(counterP=0;counterP<13;++counterP)
      {
          counterk=51;
          for(;counterk>=0;counterk--)
          {
              if(GameValueofCards[counterk]==PlayerCards[counterP])
              { 
            
                  SetGameObjectsPlaces(Faces[counterk],counterP,PlaceHolder,PlayerEndPosition);
                  Index[counterP]=counterk;//belirlenen kartları indexlere atıyorum
              }
              
          }          
      }
     
    }
     /// <summary>
     /// Same lookup as FindAndSetGameObjects, but slots 0 to 6 go on PlaceHolder and slots 7 to 12
     /// on PlaceHolderUst, giving two rows.
     /// </summary>
     public void FindAndSetGameObjectsForMainPlayer(int[] Index, int[] PlayerCards,Transform PlaceHolder,Transform PlaceHolderUst,Transform PlayerEndPosition)
    {
        //tüm kartları gameObjectlere atayan card manager
        int counterP=0;
      int counterk=51;

      for(counterP=0;counterP<7;++counterP)
      {
          counterk=51;
          for(;counterk>=0;counterk--)
          {
              if(GameValueofCards[counterk]==PlayerCards[counterP])
              { 
            
                  SetGameObjectsPlacesForPlayer(Faces[counterk],counterP,PlaceHolder,PlayerEndPosition);
                  Index[counterP]=counterk;//belirlenen kartları indexlere atıyorum
              }
              
          }          
      }
      // counterP carries on from 7, where the first loop stopped.
      for(;counterP<13;++counterP)
      {
          counterk=51;
          for(;counterk>=0;counterk--)
          {
              if(GameValueofCards[counterk]==PlayerCards[counterP])
              { 
            
                  SetGameObjectsPlacesForPlayer(Faces[counterk],counterP,PlaceHolderUst,PlayerEndPosition);
                  Index[counterP]=counterk;//belirlenen kartları indexlere atıyorum
              }
              
          }          
      }
    }
    /// <summary>
    /// Puts the card at the holder's current position. StartPosition receives the holder Transform
    /// itself, so it follows any later moves of that holder.
    /// </summary>
    public void SetGameObjectsPlaces(GameObject Card, int NoCard,Transform PlaceHolder,Transform PlayerEndPosition )
    {
         temp=PlaceHolder.position;           
         Card.transform.position=temp;
         PlaceHolder.position=temp;      
         Card.GetComponent<CardsAttributes>().StartPosition=PlaceHolder;
         Card.GetComponent<CardsAttributes>().EndPosition=PlayerEndPosition;
        
    }
    public void SetGameObjectsPlacesForPlayer(GameObject Card, int NoCard,Transform PlaceHolder,Transform PlayerEndPosition )
    {            
         temp=PlaceHolder.position;    
         // Steps 1.8 along x and -0.285 along z before placing, and writes the result back to the
         // holder. The seventh card of the first row therefore sits 12.6 units along x from the
         // saved start.
         temp=new Vector3(temp.x+1.8f,temp.y,temp.z-0.285f);
         Card.transform.position=temp;
         PlaceHolder.position=temp;      
         Card.GetComponent<CardsAttributes>().StartPosition=PlaceHolder;
         Card.GetComponent<CardsAttributes>().EndPosition=PlayerEndPosition;
    }
    /// <summary>
    /// Turns an encoded value back into a Faces index. Values above 2100 are first reduced by 1000,
    /// and these branches must be tested before the 1400 ones, or 2xxx values would fall into the
    /// 1400 branch. For example, 2221 becomes 1221, which maps to index 13. Values of 1100 or less
    /// return 0.
    /// </summary>
    public int FindIndexer(int value)
    {
             int tempindex =0;
              if(value>2400)
              {                  
                  value=value-1000;
                  tempindex=FindIndexCalculater(value,1400,tempindex,3);
                  value=0;
              }
              else if(value>2300)
              {
                  value=value-1000;
                tempindex=FindIndexCalculater(value,1300,tempindex,2);
                value=0;
              }
              else if(value>2200)
              {
                  value=value-1000;
                  tempindex=FindIndexCalculater(value,1200,tempindex,1);
                  value=0;
              }
              else if(value>2100)
              {
                  value=value-1000;
                  tempindex=FindIndexCalculater(value,1100,tempindex,0);
                  value=0;
              }
              else if(value>1400)
              {
                  tempindex=FindIndexCalculater(value,1400,tempindex,3);
                  value=0;
              }
              else if(value>1300)
              {
                  tempindex=FindIndexCalculater(value,1300,tempindex,2);
                  value=0;
              }
              else if(value>1200)
              {
                  tempindex=FindIndexCalculater(value,1200,tempindex,1);
                  value=0;
              }
              else if(value>1100)
              {
                  tempindex=FindIndexCalculater(value,1100,tempindex,0);
                  value=0;
              }
        return tempindex;
    }
    public int FindIndexCalculater(int value,int divided,int tempindex,int multi)
    {
        // The remainder is the rank part. A remainder of 21 maps to the block start, and 2 to 13
        // map to the block start plus rank minus 1; for example, 1402 gives 39+2-1=40. A remainder
        // above 21 is returned as is.
        tempindex=value%divided;
        if(tempindex==21)
        {
            tempindex=multi*13;
        }
         else if(tempindex<21)
        {
            tempindex=multi*13+tempindex-1;
        }
        return tempindex;
    }
    /// <summary>
    //             
        //  burada bizim amacımız sıralama ile oluşturmuş olduğumuz tüm kart değerlerine 1000 atayarak 1000 üstü olan kart değerleri artık kullanılamaz şeklinde işaretlemek
        //  yani kısaca "Mevcut Kart Kullanıldı Şeklinde işaretlemek" 
    /// </summary>
    public void SetValueCardsAfterSelection()
    {
        //Title:Asıl amaç gerçek acık durumlarına tüm kartlara bir 1000 daha ekleyerek kullanıldı olarak setlemek 
        for(int i=0;i<52;i++)
        {
            // Only the card objects change here. Their Value goes from 121 to 1121 and so now
            // matches the tagged hand and deck entries.
            Faces[i].GetComponent<CardsAttributes>().Value=Faces[i].GetComponent<CardsAttributes>().Value+1000;
        }
        // Hands control to OT once every card is placed and tagged.
        OT.StartIhaleProcess=true;
    }
  
    public void RESETAllCardsPosition()
    {
        for(int i=0;i<52;++i)
        {
            // Moves only the card objects to this object's position; the anchors are left where
            // they are.
            Faces[i].transform.position=transform.position;
        }
    }
    
    public void SetClub()
    {
        // The block is updated before OT is notified, so OT sees the new values. Start points 0,
        // 13, 26 and 39 pair with numbers 0 to 3 passed to KozBelirlemeForMainPlayer.
        SetupNewValuesAfterSelection(0);        
        ActionsAfterKozSelection();
        OT.KozBelirlemeForMainPlayer(0);
    }
    public void SetDiamond()
    {
        SetupNewValuesAfterSelection(13);     
        ActionsAfterKozSelection();
        OT.KozBelirlemeForMainPlayer(1);
    }
     public void SetHeart()
    {
        SetupNewValuesAfterSelection(26);
        ActionsAfterKozSelection();
        OT.KozBelirlemeForMainPlayer(2);
    }
    public void SetSpade()
    {
        SetupNewValuesAfterSelection(39);
        ActionsAfterKozSelection();
         OT.KozBelirlemeForMainPlayer(3);
    }
    /// <summary>
    /// Shared follow-up for the four block handlers. It clears IsKozSelected and IhP texts, and
    /// clears OT's images only when OT.FirstSarter is 0.
    /// </summary>
    public void ActionsAfterKozSelection()
    {
         IsKozSelected=false;
        IhP.ClearTexts();
           if(OT.FirstSarter==0)
           {
                OT.ClearOfKozImages();
           }
    }
    public void SetupNewValuesAfterSelection(int StartPoint)
    {
       // Adds 1000 to the 13 card objects of the block, for example 1121 to 2121, and then to the
       // matching hand slots. Calling it twice for the same block adds 2000.
       int Finish=StartPoint+13;
       for(int i=StartPoint;i<Finish;++i)
       {
        Faces[i].GetComponent<CardsAttributes>().Value=Faces[i].GetComponent<CardsAttributes>().Value+1000;
       }
         UpdateCardsValueofPlayers(MainPlayerValueofCards,MainPlayerIndexCards,StartPoint,Finish);
         UpdateCardsValueofPlayers(PlayerAValueofCards,PlayerAIndexCards,StartPoint,Finish);
          UpdateCardsValueofPlayers(PlayerBValueofCards,PlayerBIndexCards,StartPoint,Finish);
           UpdateCardsValueofPlayers(PlayerCValueofCards,PlayerCIndexCards,StartPoint,Finish);
       }
       /// <summary>
       /// Finds hand slots through ChangeIndex, so the index array must still line up with the
       /// sorted slots; re-sorting a hand after layout would break this pairing.
       /// </summary>
       public void UpdateCardsValueofPlayers(int[] ChangeValues, int[] ChangeIndex,int Starter,int Finisher)
       {
           int temp1;
           int temp2;
           temp1=0;
           temp2=Starter;
            for(temp1=0;temp1<13;++temp1)
            {
                temp2=Starter;
                for(;temp2<Finisher;++temp2)
                {
                    if(ChangeIndex[temp1]==temp2)
                    {
                         ChangeValues[temp1]=ChangeValues[temp1]+1000;
                    }
                }
                
            }
       }

   

}
