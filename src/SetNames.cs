/*
 * Shows the three saved player names from PlayerPrefs in their labels when the scene starts; a
 * missing key yields an empty string.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetNames : MonoBehaviour {
	
	public Text Player_1;
	public Text Player_2;
	public Text Player_3;
	// Use this for initialization
	void Start () {
		setNamesPlayers();
		}
	
	public void setNamesPlayers()
	{
		
		Player_1.text = PlayerPrefs.GetString("Player_1");
		Player_2.text = PlayerPrefs.GetString("Player_2");
		Player_3.text = PlayerPrefs.GetString("Player_3");
			}
	}
