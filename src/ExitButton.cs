using UnityEngine;
using DG.Tweening;

public class ExitButton : MonoBehaviour {
	
	public GameObject DevamDuringGame;
	public GameObject ExitDuringGame;
	void Start () {
		DevamDuringGame.SetActive(false);
		ExitDuringGame.SetActive(false);
	}
	
	public void ClickedPower()
	{
		// Setting the time scale to 0 pauses the game while the menu is open. ClickedEDevam and
		// ClickedExit set it back to 1.
		Time.timeScale = 0;
		DevamDuringGame.SetActive(true);
		ExitDuringGame.SetActive(true);

	}
	public void ClickedExit()
	{
		DevamDuringGame.SetActive(false);
		ExitDuringGame.SetActive(false);
		Time.timeScale = 1;
		Application.LoadLevel("Ayarlar");
	}
	public void ClickedEDevam()
	{
		DevamDuringGame.SetActive(false);
		ExitDuringGame.SetActive(false);
		Time.timeScale = 1;
	}
}
