/*
 * Runs the bidding among four seats, seat 0 being the human seat. ProcessTur picks the current
 * seat: computer seats go to AII, and seat 0 waits on the button panel through SCC.IsArtirma.
 * Computer results arrive in OutPutOfIhaleComputer, and player results arrive in the player
 * methods. Each path starts a one-second coroutine that shows the bid or an X and then calls
 * ProcessTur for the next seat. Once three seats have passed, FinishIhaleProcess hands the winner
 * to OyunTakip and resets for the next bidding.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IhaleProcess : MonoBehaviour
{
    public SingCardControler SCC;
    public AITargetScore AITS;
    public AIihale AII;
    public OyunTakip OT;
    public int PlayTurn, IhaleWinner, Pass;
    public double[] Ihale = new double[5];
    public double BiggestIhale;
    public bool[] CanIhale = new bool[4];
    public Text Player_A_Text, Player_B_Text, Player_C_Text, Player_Main_Text;
    public string temp;
    // Start is called before the first frame update
    void Start()
    {
        // 5 is not a seat. It tells WhoStartIhale that no starter has been chosen yet. 4 is the
        // top bid to beat, so an accepted bid must be above 4.
        PlayTurn = 5;
        BiggestIhale = 4;
        SetCanIhale();
        Pass = 0;
        IhaleWinner = 0;
        ClearTexts();
    }

    //SET CAN IHALE TRUE
    public void SetCanIhale()
    {
        for(int a = 0; a < 4; a++)
        {
            CanIhale[a] = true;
        }
    }

    //Ihale Islemlerini en basta baslatma
    public void WhoStartIhale()
    {
        OT.StartIhaleProcess = false;

        if (PlayTurn == 5)
        {
            PlayTurn = CheckWhereIsSinek2();
        }

        //IhaleWinner belirleme asamasi
        if (PlayTurn > 0)
        {
            // The seat before the starter is the default winner: starter 2 gives 1, and starter 0
            // wraps to 3. Any accepted bid replaces it.
            IhaleWinner = PlayTurn - 1;
        }
        else if (PlayTurn == 0)
        {
            IhaleWinner = 3;
        }

        ProcessTur(PlayTurn);
    }

    public void ProcessTur(int Player)
    {
        // The coroutines call this with Play + 1, so seat 3 plus one gives 4, which wraps to 0.
        Player = Player % 4;
        PlayTurn = Player;
        Pass = CountPass();

        //Pass yapmayanlari buldu, in process
        if (Pass < 3)
        {

            // A seat 0 that has passed is moved over like a computer that has passed.
            if (Player != 0 || !CanIhale[0])//0 --> Bizim, Ihale Computer Degil
            {
                AskForIhaleComputer(Player);
            }
            else if (Player == 0)
            {
                //Player Ihale Kontrolleri,
                AskForIhalePlayer();
            }
        }
        else if (Pass >= 3)
        {
            FinishIhaleProcess();

        }
    }
    public int CountPass()
    {
        Pass = 0;
        for (int a = 0; a < 4; a++)
        {
            if (!CanIhale[a])
            {
                Pass++;
            }
        }
        return Pass;
    }

    //PC Ihale Islemi
    public void AskForIhaleComputer(int Player)
    {
        if (CanIhale[Player])
        {
            AII.SetVariables(Player);
        }
        else if (!CanIhale[Player])
        {
            // A passed computer seat is skipped at once, with no delay. CountPass in ProcessTur
            // ends the skipping once three seats are out.
            Player += 1;
            PlayTurn = Player % 4;
            ProcessTur(PlayTurn);
        }
    }

    public void OutPutOfIhaleComputer(double ITarget, int IPlayTr)
    {
        Ihale[IPlayTr] = ITarget;
        PlayTurn = IPlayTr;

        // A result not above the top bid is a pass that lasts for this bidding, so 6 against a top
        // bid of 6 passes. A result of 6.5 would win and be mirrored into OT.IHALE.
        if (BiggestIhale >= Ihale[IPlayTr])
        {
            CanIhale[IPlayTr] = false;
            StartCoroutine(IhalePass(IPlayTr));
        }
        else if (BiggestIhale < Ihale[PlayTurn])
        {
            IhaleWinner = IPlayTr;
            BiggestIhale = Ihale[IPlayTr];
            OT.IHALE = BiggestIhale;
            temp = Ihale[IPlayTr].ToString();
            StartCoroutine(IhaleNumber(IPlayTr));
        }



    }
    //PLAYER
    public void AskForIhalePlayer()//Buton Bekletecegim.
    {
        SCC.IsArtirma = true;
    }

    
    //KOZU SEGMEK ICIN Sinek ikinci hangi oyuncuda, tesbit edildi.
    public int CheckWhereIsSinek2()
    {
        // Scans every hand for the value 1102. Seat 0 is checked last, so it wins if the value
        // appears in more than one list. If no hand has it, PlayTurn is still 5 from WhoStartIhale
        // and falls back to seat 0.
        int Sinek2 = 1102;

        foreach (int CK in SCC.PlayerAValueofCards)//PlayerA
        {
            if (CK.Equals(Sinek2))
            {
                PlayTurn = 1;
            }
        }
        foreach (int CK in SCC.PlayerBValueofCards)//PlayerB
        {
            if (CK.Equals(Sinek2))
            {
                PlayTurn = 2;
            }
        }
        foreach (int CK in SCC.PlayerCValueofCards)//PlayerC
        {
            if (CK.Equals(Sinek2))
            {
                PlayTurn = 3;
            }
        }

        foreach (int CK in SCC.MainPlayerValueofCards)//Main Player
        {
            if (CK.Equals(Sinek2))
            {
                PlayTurn = 0;
            }
        }

        if (PlayTurn == 5)//Presetted To Main Player.
        {
            PlayTurn = 0;
        }

        return PlayTurn;
    }

    //Ihale Islemi Bitirdigimiz Yer.
    public void FinishIhaleProcess()
    {
        // IhaleWinner is copied into OT before ResetVariablesIHP sets it to 0.
        // AskingKozToWinnerIhale is set before OT.ControlKozButtons, which uses it to show seat
        // 0's choice panel.
        OT.IhaleOwner = IhaleWinner;
        OT.FirstSarter = IhaleWinner;
        OT.StartIhaleProcess = false;
        OT.AskingKozToWinnerIhale = true;
        OT.ControlKozButtons();
        ResetVariablesIHP();
        SetNextStarter();

    }
    public void SetNextStarter()
    {
        // Moves the stored seat on by one, wrapping 3 to 0. The next WhoStartIhale starts there,
        // with PlayTurn no longer 5.
        PlayTurn++;
        if (PlayTurn > 3) { PlayTurn = (PlayTurn % 4); }
    }
    public void ResetVariablesIHP()
    {
        IhaleWinner = 0;
        BiggestIhale = 4;
        Pass = 0;
        SetCanIhale();
    }

    //MAIN PLAYER
    public void MethodForIePlayer()
    {
        StartCoroutine(IhaleNumber(0));
    }

    /// <summary>
    /// temp must already hold the bid when this coroutine starts, because it reads it after the
    /// one-second wait.
    /// </summary>
    IEnumerator IhaleNumber(int Play)
    {
        yield return new WaitForSeconds(1);
        if(Play == 0)
        {
            Player_Main_Text.text = temp;
        }
        else if(Play == 1)
        {
            Player_A_Text.text = temp;
        }
        else if(Play == 2)
        {
            Player_B_Text.text = temp;
        }
        else if(Play == 3)
        {
            Player_C_Text.text = temp;
        }

        NextStepsAfterIEnumerators(Play + 1);
    }


    public void MethodForIePlayerPASS()
    {
        StartCoroutine(IhalePass(0));
    }
    IEnumerator IhalePass(int Play)
    {
        yield return new WaitForSeconds(1);
        if (Play == 0)
        {
            Player_Main_Text.text = "X";
        }
        else if (Play == 1)
        {
            Player_A_Text.text = "X";
        }
        else if (Play == 2)
        {
            Player_B_Text.text = "X";
        }
        else if (Play == 3)
        {
            Player_C_Text.text = "X";
        }
        NextStepsAfterIEnumerators(Play + 1);
    }


    public void NextStepsAfterIEnumerators(int NextPlayer)
    {
        ProcessTur(NextPlayer);
    }

    public void ClearTexts()
    {
        string Bosluk = " ";
        Player_A_Text.text = Bosluk;
        Player_B_Text.text = Bosluk;
        Player_C_Text.text = Bosluk;
        Player_Main_Text.text = Bosluk;

    }
}
