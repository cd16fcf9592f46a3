/*
 * Handles the bid buttons for values 2 to 13. Update shows PanelLabel whenever BSCC.IsArtirma is
 * true. Each button handler passes its number to SetValuesForPlayer, which records the bid for
 * seat 0 and hands control back to IHP.MethodForIePlayer.
 */
using UnityEngine;
using UnityEngine.UI;

public class BatakArtirmaBtnAttributes : MonoBehaviour {
	public BatakSingCardControler BSCC;
	public BatakIhaleProcess IHP;
	public BatakOyunTakip BOT;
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
	// Use this for initializationg
	void Start () {

		Koz = 0;
		DefaultColorsOfButtons();
	
	}//
	
	// Update is called once per frame
	void Update () {

		// Runs every frame, so the panel follows IsArtirma without a separate show or hide call.
		ControlArtirmaVisibility ();
	
	}
	
	/// <summary>
	/// Resets all twelve bid buttons to white.
	/// </summary>
	public void DefaultColorsOfButtons()
	{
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

	// This method sent to composed option for activeness for artirma!!!
	public void ControlArtirmaVisibility()
	{
		PanelLabel.SetActive(BSCC.IsArtirma);
	}
	
	public void TwoSetArtima()
	{
		SetValuesForPlayer(2);
		
	}
	
	public void ThreeSetArtima()
	{
		SetValuesForPlayer(3);	
		
	}
	
	public void FourSetArtima()
	{
		SetValuesForPlayer(4);
		
	}
	
	public void FiveSetArtima()
	{
		SetValuesForPlayer(5);
		
	}
	
	public void SixSetArtima()
	{
		SetValuesForPlayer(6);
		
	}
	
	public void SevenSetArtima()
	{
		SetValuesForPlayer(7);
		
	}
	
	public void EightSetArtima()
	{
		SetValuesForPlayer(8);
		
	}
	
	public void NineSetArtima()
	{
		SetValuesForPlayer(9);
		
	}
	
	public void TenSetArtima()
	{
		SetValuesForPlayer(10);
		
	}
	
	public void ElevenSetArtima()
	{
		SetValuesForPlayer(11);
		
	}
	
	public void TwelveSetArtima()
	{
		SetValuesForPlayer(12);
		
	}
	
	public void ThirteenSetArtima()
	{
		SetValuesForPlayer(13);
		
	}
	
	public void SetValuesForPlayer(int Value)
	{
		// Seat 0's bid is stored, CanIhale[0] is cleared, and the current PlayTurn becomes
		// IhaleWinner. Clearing IsArtirma hides the panel on the next Update, and IHP.temp gets
		// the bid as text before IHP continues.
		IHP.CanIhale[0] = false;
		IHP.IhaleRecords[0] = Value;
		IHP.IhaleWinner = IHP.PlayTurn;
		BSCC.IsArtirma = false;
		IHP.temp = IHP.IhaleRecords[0].ToString();
		IHP.MethodForIePlayer();
		
	}
}//clas
