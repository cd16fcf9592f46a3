/*
 * Runs the main menu: clicks either load another scene or start coroutines that slide the two game
 * buttons between their main and parked positions with DOTween. Each slide is a 0.5 second move,
 * the second button starting 0.1 second after the first.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class MainMenuAnima : MonoBehaviour {


	public GameObject IhaleBtn;
	public GameObject BatakBtn;
	public GameObject Ayarlar;
	
	public GameObject TempIhale;
	public GameObject TempBatak;
	public GameObject AnaBatak;
	public GameObject AnaIhale;
	
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void ClickOneGameObject() // In Ana Menu
	{
      StartCoroutine(RunAnaMenuAnaToTemp()); 
	}
	/// <summary>
	/// Restores normal time scale before loading, since other screens pause with a time scale of 0;
	/// the coroutines started here have already begun their first move when the load call runs.
	/// </summary>
	public void StartIhale()
	{
		StartCoroutine(RunAnaMenuAnaToTemp());
		StartCoroutine(RunLoadingTempToAna());
		Time.timeScale = 1;
		Application.LoadLevel("Ihale");
	}
	public void StartBatak()
	{
		StartCoroutine(RunAnaMenuAnaToTemp());
		StartCoroutine(RunLoadingTempToAna());
		Time.timeScale = 1;
		Application.LoadLevel("Batak");
	}
	public void ClickOnAyarlar()
	{
		Application.LoadLevel("Ayarlar");
	}
	
	public void ClickOnKurallar()
	{
		StartCoroutine(RunAnaMenuAnaToTemp());
		StartCoroutine(RunKurallarTempToAna());
	}
	/// <summary>
	/// Reverse of ClickOnKurallar: sends the game buttons back to their main positions.
	/// </summary>
	public void ClickGeriOnKural()
	{
		StartCoroutine(RunKurallarAnaToTemp());
		StartCoroutine(RunAnaMenuTempToAna());
	}
	
	/// <summary>
	/// WaitForSeconds runs on scaled time, so these staggers stall while the time scale is 0.
	/// </summary>
	IEnumerator RunAnaMenuAnaToTemp() // In Ana Menu
	{
		IhaleBtn.transform.DOMove(TempIhale.transform.position,0.5f);
		yield return new WaitForSeconds(0.1f);
		BatakBtn.transform.DOMove(TempBatak.transform.position,0.5f);
		yield return new WaitForSeconds(0.1f);
		yield return new WaitForSeconds(0.1f);
	}
	IEnumerator RunKurallarAnaToTemp() // In Ana Menu
	{
		yield return new WaitForSeconds(0.1f);
	}
	
	IEnumerator RunAnaMenuTempToAna()
	{
		
		IhaleBtn.transform.DOMove(AnaIhale.transform.position,0.5f);
		yield return new WaitForSeconds(0.1f);
		BatakBtn.transform.DOMove(AnaBatak.transform.position,0.5f);
		yield return new WaitForSeconds(0.1f);
		yield return new WaitForSeconds(0.1f);
	}
	IEnumerator RunKurallarTempToAna()
	{
		yield return new WaitForSeconds(0.1f);
	}
	
	IEnumerator RunLoadingTempToAna()
	{
		yield return new WaitForSeconds(0.1f);
		
	}
}
