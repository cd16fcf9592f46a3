/*
 * On start, loads the three player names and the hand count from PlayerPrefs and writes them back,
 * using a fixed default for any empty name.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetupNamesandEl : MonoBehaviour 
{
	public OyunTakip OT;
	public Text Player1;
	public Text Player2;
	public Text Player3;
	
	public string Player_1;
	public string Player_2;
	public string Player_3;
	public int ElSayisi;
	
	// Use this for initialization
	void Start () 
	{
		GetVariables();
	}
	
	public void GetVariables()
	{
		Player_1 = PlayerPrefs.GetString("Player_1");
		Player_2 = PlayerPrefs.GetString("Player_2");
		Player_3 = PlayerPrefs.GetString("Player_3");
		ElSayisi = PlayerPrefs.GetInt("ElSayisi");
		IsEmpltyVariable();
	}
	public void IsEmpltyVariable()
	{
		// For Player 1
		if(Player_1 == string.Empty)
		{
			// An empty string here also covers a name never saved, since PlayerPrefs returns an
			// empty string for a missing key.
			PlayerPrefs.SetString("Player_1","Ali");
		}
		else
		{
			PlayerPrefs.SetString("Player_1",Player_1);
		}
		//for Player2
		if(Player_2 == string.Empty)
		{
			PlayerPrefs.SetString("Player_2","Arda");
		}
		else
		{
			PlayerPrefs.SetString("Player_2",Player_2);
		}
		//For Player3
		if(Player_3 == string.Empty)
		{
			PlayerPrefs.SetString("Player_3","Efe");
		}
		else
		{
			PlayerPrefs.SetString("Player_3",Player_3);
		}
		//For El Sayisi
		if(ElSayisi != 5 && ElSayisi != 10 && ElSayisi != 13)
		{
			// Only 5, 10 and 13 are accepted; anything else, including 0 from a missing key, is
			// saved as 5 and pushed to OT. A valid count leaves OT untouched here.
			PlayerPrefs.SetInt("ElSayisi",5);
			OT.MaxNumberOfTur = 5;
		}
	}
	
}
