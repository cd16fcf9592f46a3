/*
 * Shows the bid panel only while BSCC.IsArtirma is set, and closes it when any of the twelve
 * numbered buttons is pressed. Start tints every button image white. Update re-applies the panel's
 * visibility from that shared flag each frame, so the panel follows whichever script changes the
 * flag. Each button handler logs and forwards its own number, from 2 to 13, to SetValuesForPlayer.
 */
using UnityEngine;
using UnityEngine.UI;

public class KagitArtirmaBtnAttributes : MonoBehaviour
{
    public KagitSingCardControler BSCC;
    public KagitOyunTakip BOT;
    public GameObject PanelLabel;

    public Button TwoBTN;
    public Button ThreeBTN;
    public Button FourBTN;
    public Button FiveBTN;
    public Button SixBTN;
    public Button SevenBTN;
    public Button EightBTN;
    public Button NineBTN;
    public Button TenBTN;
    public Button ElevenBTN;
    public Button TwelveBTN;
    public Button ThirteenBTN;

    public int Koz;

    // Use this for initialization
    void Start()
    {
        Koz = 0;
        DefaultColorsOfButtons();
    }

    // Update is called once per frame
    void Update()
    {
        ControlArtirmaVisibility();
    }

    /// <summary>
    /// All twelve buttons get a white image tint and nothing else changes, so calling this again
    /// only restores the white colour.
    /// </summary>
    public void DefaultColorsOfButtons ()
    {
        Debug.Log(" BatakArtirmaBtn - DefaultColorsOfButtons calisiyor");
        TwoBTN.image.color = Color.white;
        ThreeBTN.image.color = Color.white;
        FourBTN.image.color = Color.white;
        FiveBTN.image.color = Color.white;
        SixBTN.image.color = Color.white;
        SevenBTN.image.color = Color.white;
        EightBTN.image.color = Color.white;
        NineBTN.image.color = Color.white;
        TenBTN.image.color = Color.white;
        ElevenBTN.image.color = Color.white;
        TwelveBTN.image.color = Color.white;
        ThirteenBTN.image.color = Color.white;
    }

    /// <summary>
    /// Called from Update, so the panel's active state is set to BSCC.IsArtirma on every frame.
    /// </summary>
    public void ControlArtirmaVisibility()
    {
        PanelLabel.SetActive(BSCC.IsArtirma);
    }

    /// <summary>
    /// The handlers from Two to Thirteen differ only in the number they pass, which runs from 2 to
    /// 13 in order.
    /// </summary>
    public void TwoSetArtima ()
    {
        Debug.Log(" BatakArtirmaBtn - TwoSetArtima calisiyor");
        SetValuesForPlayer(2);
    }
    public void ThreeSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 3_SetArtima calisiyor");
        SetValuesForPlayer(3);
    }
    public void FourSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 4_SetArtima calisiyor");
        SetValuesForPlayer(4);
    }
    public void FiveSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 5_SetArtima calisiyor");
        SetValuesForPlayer(5);
    }
    public void SixSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 6_SetArtima calisiyor");
        SetValuesForPlayer(6);
    }
    public void SevenSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 7_SetArtima calisiyor");
        SetValuesForPlayer(7);
    }
    public void EightSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 8_SetArtima calisiyor");
        SetValuesForPlayer(8);
    }
    public void NineSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 9_SetArtima calisiyor");
        SetValuesForPlayer(9);
    }
    public void TenSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 10_SetArtima calisiyor");
        SetValuesForPlayer(10);
    }
    public void ElevenSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 11_SetArtima calisiyor");
        SetValuesForPlayer(11);
    }
    public void TwelveSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 12_SetArtima calisiyor");
        SetValuesForPlayer(12);
    }
    public void ThirteenSetArtima()
    {
        Debug.Log(" BatakArtirmaBtn - 13_SetArtima calisiyor");
        SetValuesForPlayer(13);
    }
    /// <summary>
    /// Clearing BSCC.IsArtirma makes the next ControlArtirmaVisibility call pass false to
    /// SetActive, which hides PanelLabel.
    /// </summary>
    public void SetValuesForPlayer(int Value)
    {
        Debug.Log(" BatakArtirmaBtn - SetValuesForPlayer calisiyor");
        BSCC.IsArtirma = false;
    }

}
