/*
 * Steers one round from the deal to the score. Awake starts the deal through the CardDagitmaSekil
 * coroutine, which ends in SCC.SetGame. Bidding starts whenever StartIhaleProcess is set, because
 * Update passes that flag on to IHP.WhoStartIhale. IhaleProcess reports the winner through
 * IhaleOwner, FirstSarter and ControlKozButtons. That method either opens seat 0's choice panel or
 * runs a computer announcement that sets the group through SCC before PA.StartFirstCard.
 * AraToplama then adds SkorOfTur into SkorOfGame, judged against the winning bid.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OyunTakip : MonoBehaviour
{
    #region VariablesBigPlayers
    public SingCardControler SCC;
    public IhaleProcess IHP;
    public PlayerActions PA;
    public ScoreTable ST;
    public AITargetScore AIT;
    public AIPlayers AIP;
    public PlayersAttributes PAtr;
    #endregion VariablesBigPlayers

    #region VariebalesUIImages
    public GameObject KozNe1, WinnerKozAnounce_2GO, SinekImage4Player, KaroImage4Player, KupaImage4Player, MacaImage4Player, SmallSinekImage, SmallKaroImage, SmallKupaImage, SmallMacaImage;
    public GameObject WIN_Player_A_GO, WIN_Player_B_GO, WIN_Player_C_GO;
    public Text WinnerKozAnounce_2, SmallIhaleNOKozAnounce, WIN_Player_A, WIN_Player_B, WIN_Player_C;
    #endregion VariebalesUIImages-KOZS-BREAKER

    #region CardDagitmaVariables
    public Transform CardOrigin;
    public AudioSource audio;
    #endregion CardDagitmaVariables

    #region GameProceseeVariables
    public bool StartIhaleProcess, AskingKozToWinnerIhale;
    public bool GameCanStart, CanKoz;
    /// <summary>
    /// FirstSarter and IhaleOwner hold seats 0 to 3, seat 0 being the human seat. IhaleOwner is -1
    /// after ResetAllVariablesofAllClasses.
    /// </summary>
    public int FirstSarter, DecisionOfKoz, IhaleOwner, IHALENO;
    public int[] KozSave = new int[4];
    public int NumberOfTur, MaxNumberOfTur;
    /// <summary>
    /// IHALE mirrors IhaleProcess.BiggestIhale as a double. IHALENO is its rounded int, set in
    /// WriteTheSmallAnnoucements and used by the score methods.
    /// </summary>
    public double IHALE;
    public int[] SkorOfTur = new int[4], SkorOfGame = new int[4];
    #endregion GameProceseeVariables

    #region Start
    private void Awake()
    {
        StartInit();
    }
    void Start()
    {
        Time.timeScale = 1;
    }
    #endregion Start

    public void Update()
    {
        // WhoStartIhale clears this flag first, so each time the flag is set the bidding starts
        // once rather than every frame.
        if (StartIhaleProcess)
        {
            IHP.WhoStartIhale();
        }
    }

    public void StartInit()
    {
        //Bool Variables
        StartIhaleProcess = false;
        AskingKozToWinnerIhale = false;
        GameCanStart = false;
        CanKoz = false;

        //Set Default Images
        SetDefaultImages();

        //Start Card Dagitma IEnuemrator starting
        StartCoroutine("CardDagitmaSekil");

        //Set Ihale su an Kac
        IHALE = 4;

        NumberOfTur = 0;

        // PlayerPrefs.GetInt returns 0 when the key is missing.
        MaxNumberOfTur = PlayerPrefs.GetInt("ElSayisi");

        //Texts Default
        SkorOfGame[0] = 0;
        SkorOfGame[1] = 0;
        SkorOfGame[2] = 0;
        SkorOfGame[3] = 0;
        SmallIhaleNOKozAnounce.text = " ";
        WIN_Player_A.text = " "; WIN_Player_B.text = " "; WIN_Player_C.text = " ";

        // Small Icons + texts
        WIN_Player_A_GO.SetActive(false);
        WIN_Player_B_GO.SetActive(false);
        WIN_Player_C_GO.SetActive(false);

        SmallSinekImage.SetActive(false);
        SmallKaroImage.SetActive(false);
        SmallKupaImage.SetActive(false);
        SmallMacaImage.SetActive(false);


    }
    public void SetDefaultImages()
    {
        //Texts And Empty;
        WinnerKozAnounce_2.text = " ";

        //GameObjects false
        WinnerKozAnounce_2GO.SetActive(false);
        KozNe1.SetActive(false);
        SinekImage4Player.SetActive(false);
        KaroImage4Player.SetActive(false);
        KupaImage4Player.SetActive(false);
        MacaImage4Player.SetActive(false);
    }

    IEnumerator CardDagitmaSekil()
    {
        // Setting IHALE back to 4 here means a deal restarted through StartCardDagitma begins from
        // the same top bid that IhaleProcess uses.
        IHALE = 4;
        int counterx = 0;

        //Kartlar beyaz, ters ve baslangic noktasinda
        while (counterx < 52)
        {
            // First pass over all 52 cards: colour each renderer white, turn the card 180 degrees
            // about y to face down, and stack it on CardOrigin.
            foreach (Renderer R in SCC.Faces[counterx].transform.GetComponentsInChildren<Renderer>())
            {
                R.material.color = Color.white;
            }
            SCC.Faces[counterx].transform.eulerAngles = new Vector3(SCC.Faces[counterx].transform.eulerAngles.x, SCC.Faces[counterx].transform.eulerAngles.y + 180, SCC.Faces[counterx].transform.eulerAngles.z);
            SCC.Faces[counterx].transform.position = new Vector3(CardOrigin.position.x, CardOrigin.position.y, CardOrigin.position.z);
            counterx++;
        }

        //Dagitma
        counterx = 0;
        // Deals 20 cards 0.1 s apart in the order A, B, C, main. Faces 0, 4, 8, 12 and 16 go to
        // DagitmaA, and Faces 3, 7, 11, 15 and 19 go to DagitmaMain, so each seat gets five. The
        // other 32 stay at CardOrigin, and the sound plays once per round of four.
        while (counterx < 20)
        {
            SCC.Faces[counterx].transform.DOMove(SCC.DagitmaA.position, 0.3f, false);
            yield return new WaitForSeconds(0.1f);
            counterx++;
            SCC.Faces[counterx].transform.DOMove(SCC.DagitmaB.position, 0.3f, false);
            yield return new WaitForSeconds(0.1f);
            counterx++;
            SCC.Faces[counterx].transform.DOMove(SCC.DagitmaC.position, 0.3f, false);
            yield return new WaitForSeconds(0.1f);
            counterx++;
            audio.Play();
            SCC.Faces[counterx].transform.DOMove(SCC.DagitmaMain.position, 0.3f, false);
            yield return new WaitForSeconds(0.1f);
            counterx++;
        }

        yield return new WaitForSeconds(0.5f);

        //Kartlari geri cevirme
        counterx = 0;
        // After a 0.5 s wait, each of the 52 cards is turned by another 180 degrees before
        // SCC.SetGame runs.
        while (counterx < 52)
        {
            SCC.Faces[counterx].transform.eulerAngles = new Vector3(SCC.Faces[counterx].transform.eulerAngles.x, SCC.Faces[counterx].transform.eulerAngles.y + 180, SCC.Faces[counterx].transform.eulerAngles.z);
            counterx++;
        }

        SCC.SetGame();
    }

    public void ControlKozButtons()
    {
        // Seat 0 picks by hand, so only the panel is shown, driven by the flag IhaleProcess set
        // just before. A computer winner's KozSave entry is read by KozuBelirleme as a group from
        // 0 to 3.
        if (FirstSarter == 0)
        {
            //Kimligi belli olmadan verilebilecek secenekler kapaniyor.
            IHP.ClearTexts();
            KozNe1.SetActive(AskingKozToWinnerIhale);


        }
        else
        {
            StartCoroutine(KozuBelirleme(KozSave[FirstSarter]));
        }

    }
    //PLAYER
    public void KozBelirlemeForMainPlayer(int PlayImage)
    {
        // Shows only the rounded bid and the small icon for seat 0's choice. Unlike KozuBelirleme,
        // it calls neither SCC nor ClearOfKozImages.
        WriteTheSmallAnnoucements();

        if (PlayImage == 0)
        {
            SmallSinekImage.SetActive(true);
        }
        else if (PlayImage == 1)
        {
            SmallKaroImage.SetActive(true);
        }
        else if (PlayImage == 2)
        {
            SmallKupaImage.SetActive(true);
        }
        else if (PlayImage == 3)
        {
            SmallMacaImage.SetActive(true);
        }
    }
    //COMPUTER
    IEnumerator KozuBelirleme(int PlayImage)
    {
        //Ihaleyi Gosteren CUE
        WinnerKozAnounce_2GO.SetActive(true);
        WIN_Player_A_GO.SetActive(true);
        WIN_Player_B_GO.SetActive(true);
        WIN_Player_C_GO.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        WriteTheSmallAnnoucements();

        // Writes the winner's label and puts a star on that seat's marker. IhaleOwner is set again
        // from FirstSarter, which FinishIhaleProcess already made equal to it.
        if (FirstSarter == 1)
        {
            WinnerKozAnounce_2.text = "ALI";
            IhaleOwner = 1;
            WIN_Player_A.text = "*";
        }
        else if (FirstSarter == 2)
        {
            WinnerKozAnounce_2.text = "ARDA";
            IhaleOwner = 2;
            WIN_Player_B.text = "*";
        }
        else if (FirstSarter == 3)
        {
            WinnerKozAnounce_2.text = "EFE";
            IhaleOwner = 3;
            WIN_Player_C.text = "*";
        }
        if (FirstSarter == 0)
        {
            IhaleOwner = 0;
            WinnerKozAnounce_2.text = "SEN :)";

        }

        // PlayImage 0, 1, 2 and 3 map to SCC.SetClub, SetDiamond, SetHeart and SetSpade. Any other
        // value shows no image and sets no group.
        if (PlayImage == 0)
        {
            SinekImage4Player.SetActive(true);
            SCC.SetClub();
        }
        else if (PlayImage == 1)
        {
            KaroImage4Player.SetActive(true);
            SCC.SetDiamond();
        }
        else if (PlayImage == 2)
        {
            KupaImage4Player.SetActive(true);
            SCC.SetHeart();
        }
        else if (PlayImage == 3)
        {
            MacaImage4Player.SetActive(true);
            SCC.SetSpade();
        }

        // The announcement stays for 2.5 s, so play starts through ClearOfKozImages about 3.5 s
        // after this coroutine begins.
        yield return new WaitForSeconds(2.5f);
        WinnerKozAnounce_2.text = " ";
        WinnerKozAnounce_2GO.SetActive(false);
        ClearOfKozImages();

    }

    public void WriteTheSmallAnnoucements()
    {
        // IHALE is a double, so it is rounded first: 6.0 gives 6 and 6.4 gives 7.
        IHALENO = ReturnToInt(IHALE);
        //Small Publisher
        SmallIhaleNOKozAnounce.text = IHALENO.ToString();
    }

    public void ClearOfKozImages()
    {
        SetDefaultImages();
        AskingKozToWinnerIhale = false;
        //Ihaleyi tamamlayan kendi basliyor.
        PA.StartFirstCard(FirstSarter);


    }

    #region SkorHesaplamalari
    public void AraToplama()
    {
        // The bid owner is judged against the bid. Every other seat keeps a positive round score
        // and loses IHALENO otherwise. With IHALENO 7, a seat scoring 3 gains 3, and a seat
        // scoring 0 loses 7 and has SkorOfTur set to -7. These rewritten values are in place when
        // ST.WriteScore runs.
        for (int i = 0; i < 4; i++)
        {
            if (i == IhaleOwner)
            {
                CheckIhaleStatus(i);
            }
            else if (SkorOfTur[i] > 0)
            {
                SkorOfGame[i] = SkorOfGame[i] + SkorOfTur[i];
            }
            else if (SkorOfTur[i] <= 0)
            {
                SkorOfGame[i] = SkorOfGame[i] - IHALENO;
                SkorOfTur[i] = 0 - IHALENO;
            }
        }

        NumberOfTur++;
        ResetSmallTextandIcons();
        ST.WriteScore();

    }
    public void CheckIhaleStatus(int player)
    {

        // The owner must reach the bid. With IHALENO 7, a score of 8 adds 8, and a score of 6
        // subtracts 7 and leaves SkorOfTur at -7.
        if (SkorOfTur[player] >= IHALENO)
        {
            SkorOfGame[player] = SkorOfGame[player] + SkorOfTur[player];
        }
        else
        {
            SkorOfGame[player] = SkorOfGame[player] - IHALENO;
            SkorOfTur[player] = 0 - IHALENO;
        }

    }

    /// <summary>
    /// Rounds a bid to an int. The open ranges overlap, so a later check wins: 7.5 matches both 6
    /// to 8 and 7 to 9 and gives 8. A whole number falls in only one range, e.g. 7.0 matches only
    /// 6 to 8 and gives 7. Values outside 3 to 14 return 4.
    /// </summary>
    public int ReturnToInt(double Num)
    {
        int Temp = 4;
        if (Num > 3.0 && Num < 5.0) { Temp = 4; }
        if (Num > 4.0 && Num < 6.0) { Temp = 5; }
        if (Num > 5.0 && Num < 7.0) { Temp = 6; }
        if (Num > 6.0 && Num < 8.0) { Temp = 7; }
        if (Num > 7.0 && Num < 9.0) { Temp = 8; }
        if (Num > 8.0 && Num < 10.0) { Temp = 9; }
        if (Num > 9.0 && Num < 11.0) { Temp = 10; }
        if (Num > 10.0 && Num < 12.0) { Temp = 11; }
        if (Num > 11.0 && Num < 13.0) { Temp = 12; }
        if (Num > 12.0 && Num < 14.0) { Temp = 13; }
        return Temp;

    }
    /// <summary>
    /// Clears the round scores and the per-round state of the AI and attribute classes. SkorOfGame
    /// is kept, so totals run across rounds.
    /// </summary>
    public void ResetScoreOfTur()
    {
        for (int i = 0; i < 4; i++)
        {
            SkorOfTur[i] = 0;
        }
        ResetAllVariablesofAllClasses();

        StartIhaleProcess = false;
        AskingKozToWinnerIhale = false;
        GameCanStart = false;
        PA.NumberOfTur = 0;
        CanKoz = false;
        PA.KozCan = false;


    }
    
    public void StartCardDagitma()
    {
        // The coroutine is started by name, so this string must match the method name.
        StartCoroutine("CardDagitmaSekil");
    }

    #endregion SkorHesaplamalari
    public void ResetAllVariablesofAllClasses()
    {
        //AIScoreTargetVariables
        AIT.ScoreSinek = 0;
        AIT.ScoreKaro = 0;
        AIT.ScoreKupa = 0;
        AIT.ScoreMaca = 0;
        AIT.ScoreKoz = 0;
        AIT.ScoreKozOpt = 0;
        AIT.ScoreKozOptTotal = 0;
        AIT.MinusKozScore = 0;
        AIT.TotalKozCardNum = 0;
        AIT.SinekKoz = false;
        AIT.KaroKoz = false;
        AIT.KupaKoz = false;
        AIT.MacaKoz = false;
        AIT.T_SinekCounter = 0;
        AIT.T_KaroCounter = 0;
        AIT.T_KupaCounter = 0;
        AIT.T_MacaCounter = 0;

        //AIPlayers

        AIP.CountTotalEl = 0;
        AIP.SinekCounter = 0;
        AIP.KaroCounter = 0;
        AIP.KupaCounter = 0;
        AIP.MacaCounter = 0;
        AIP.FlagCounter = 0;
        AIP.CanSinek = true;
        AIP.CanKaro = true;
        AIP.CanKupa = true;
        AIP.CanMaca = true;
        //PlayerAttributes
        PAtr.CounterTypeArray = 0;
        PAtr.CounterSameCards = 0;
        PAtr.MiddleCardCounter = 1;
        PAtr.ZeroAffect = false;
        PAtr.HaveKoz = false;
        PAtr.HaveSameCard = false;
        PAtr.MainPlayerHaveKoz = false;
        PAtr.MainPlayerHaveSameCard = false;
        PAtr.MainHaveBiggerCard = false;

        // -1 matches no seat, so AraToplama treats every seat as a non-owner until IhaleOwner is
        // set again.
        IhaleOwner = -1;
    }

    public void ResetSmallTextandIcons()
    {
        SmallIhaleNOKozAnounce.text = " ";
        WIN_Player_A.text = " ";
        WIN_Player_B.text = " ";
        WIN_Player_C.text = " ";
        WIN_Player_A_GO.SetActive(false);
        WIN_Player_B_GO.SetActive(false);
        WIN_Player_C_GO.SetActive(false);
        SmallSinekImage.SetActive(false);
        SmallKaroImage.SetActive(false);
        SmallKupaImage.SetActive(false);
        SmallMacaImage.SetActive(false);
    }

}
