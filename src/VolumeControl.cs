/*
 * Opens a volume panel that pauses the game and turns sound fully on; the mute button silences all
 * audio and closes the panel through OKClicked.
 */
using UnityEngine;


public class VolumeControl : MonoBehaviour 
{
	public GameObject VolumePanel;
	public GameObject MuteButton;
	public GameObject SoundButton;
	
	void Start () 
	{
		VolumePanel.SetActive(false);

	}
	
	public void ClickOnIT()
	{
		VolumePanel.SetActive(true);
		// Opening the panel always resets volume to full, so a mute lasts only until the next
		// open.
		AudioListener.volume = 1;
		Time.timeScale = 0;

	}
	public void OKClicked()
	{
		Time.timeScale = 1;
		VolumePanel.SetActive(false);
	}
	public void MuteVolume()
	{
		AudioListener.volume = 0;
		OKClicked();
	}
	
}
