/*
 * Drives the bid buttons for seat 0, the human seat. Every frame it shows PanelLabel while
 * SCC.IsArtirma is true and greys out each number button whose value is not above
 * IHP.BiggestIhale. A number press that beats the current top bid stores it in IHP and OT, clears
 * IsArtirma and calls IHP.MethodForIePlayer. PASS marks seat 0 as out and calls
 * IHP.MethodForIePlayerPASS. Both calls resume the bidding loop in IhaleProcess after one second.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ArtirmaBtnAttributes : MonoBehaviour
{
    public SingCardControler SCC;
    public IhaleProcess IHP;
    public OyunTakip OT;
    public GameObject PanelLabel;
    public Button FiveBTN, SixBTN, SevenBTN, EightBTN, NineBTN, TenBTN, ElevenBTN;


    public Button PassBTN;
    public int Koz;
    // Start is called before the first frame update
    void Start()
    {
        Koz = 0;
        DefaultColorsOfButtons ();
    }

    // Update is called once per frame
    void Update()
    {
        // Both run every frame, so the panel and colours follow IHP while the bidding coroutines
        // change IsArtirma and BiggestIhale.
        ControlArtirmaVisibility();
        SetColorsOfButtons();
    }

    //Set Default Colors Of Buttons
    public void DefaultColorsOfButtons()
    {
        FiveBTN.image.color = Color.white;
        SixBTN.image.color = Color.white;
        SevenBTN.image.color = Color.white;
        EightBTN.image.color = Color.white;
        NineBTN.image.color = Color.white;
        TenBTN.image.color = Color.white;
        ElevenBTN.image.color = Color.white;
        PassBTN.image.color = Color.white;
    }

    //Control Artirma Visibility
    public void ControlArtirmaVisibility()
    {
        PanelLabel.SetActive(SCC.IsArtirma);
    }

    //Set New Colors Of Buttons
    public void SetColorsOfButtons()
    {
        // Grey marks a value that can no longer be bid, the same rule the SetArtima guards use.
        // With BiggestIhale 7, buttons 5 to 7 turn grey and 8 to 11 stay white.
        if (IHP.BiggestIhale >= 5)
        {
            FiveBTN.image.color = Color.gray;
        }
        else
        {
            FiveBTN.image.color = Color.white;
        }

        if (IHP.BiggestIhale >= 6)
        {
            SixBTN.image.color = Color.gray;
        }
        else
        {
            SixBTN.image.color = Color.white;
        }

        if (IHP.BiggestIhale >= 7)
        {
            SevenBTN.image.color = Color.gray;
        }
        else
        {
            SevenBTN.image.color = Color.white;
        }

        if (IHP.BiggestIhale >= 8)
        {
            EightBTN.image.color = Color.gray;
        }
        else
        {
            EightBTN.image.color = Color.white;
        }

        if (IHP.BiggestIhale >= 9)
        {
            NineBTN.image.color = Color.gray;
        }
        else
        {
            NineBTN.image.color = Color.white;
        }

        if (IHP.BiggestIhale >= 10)
        {
            TenBTN.image.color = Color.gray;
        }
        else
        {
            TenBTN.image.color = Color.white;
        }

        if (IHP.BiggestIhale >= 11)
        {
            ElevenBTN.image.color = Color.gray;
        }
        else
        {
            ElevenBTN.image.color = Color.white;
        }

    }

    //Set -->Five
    public void FiveSetArtima()
    {
        // A press on a greyed value does nothing, so the top bid can only be raised, never
        // matched.
        if (IHP.BiggestIhale < 5)
        {
            SetValuesForPlayer(5);
        }
    }
    //Set -->Six
    public void SixSetArtima()
    {
        if (IHP.BiggestIhale < 6)
        {
            SetValuesForPlayer(6);
        }
    }
    //Set -->Seven
    public void SevenSetArtima()
    {
        if (IHP.BiggestIhale < 7)
        {
            SetValuesForPlayer(7);
        }
    }
    //Set -->Eight
    public void EightSetArtima()
    {
        if (IHP.BiggestIhale < 8)
        {
            SetValuesForPlayer(8);
        }
    }
    //Set -->Nine
    public void NineSetArtima()
    {
        if (IHP.BiggestIhale < 9)
        {
            SetValuesForPlayer(9);
        }
    }
    //Set -->Ten
    public void TenSetArtima()
    {
        if (IHP.BiggestIhale < 10)
        {
            SetValuesForPlayer(10);
        }
    }
    //Set -->Eleven
    public void ElevenSetArtima()
    {
        if (IHP.BiggestIhale < 11)
        {
            SetValuesForPlayer(11);
        }
    }
    //Set -->King
    public void KingSetArtima()
    {
        if (IHP.BiggestIhale < 12)
        {
            SetValuesForPlayer(12);
        }
    }

    //PASS
    public void PASS()
    {
        // CanIhale[0] false makes IhaleProcess.CountPass count seat 0 as passed for the rest of
        // this bidding, and ProcessTur then skips the seat.
        IHP.Ihale[0] = 4;
        IHP.CanIhale[0] = false;
        SCC.IsArtirma = false;
        IHP.MethodForIePlayerPASS();
        DefaultColorsOfButtons();
    }

    //Set Values
    public void SetValuesForPlayer(int Value)
    {
        // IhaleWinner takes PlayTurn, which is 0 here because IhaleProcess sets IsArtirma only on
        // seat 0's turn. temp must be filled before MethodForIePlayer, whose coroutine writes it
        // to seat 0's text one second later.
        IHP.Ihale[0] = Value;
        IHP.IhaleWinner = IHP.PlayTurn;
        IHP.BiggestIhale = IHP.Ihale[0];
        OT.IHALE = IHP.BiggestIhale;
        SCC.IsArtirma = false;
        IHP.temp = IHP.Ihale[0].ToString();
        IHP.MethodForIePlayer();
    }



}
