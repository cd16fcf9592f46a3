/*
 * Pops up a warning panel, shows the given text after one second, and hides it again 2.5 seconds
 * later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WarningMessages : MonoBehaviour 
{

	public Text WarnMessages;
	public GameObject WarnMesj;
	
	void Start () 
	{
		WarnMesj.SetActive(false);
	}
	
	void Update () 
	{
	
	}
	public void WriteMessage(string Entery)
	{
		WarnMesj.SetActive (true);
		StartCoroutine(MessagesWritten(Entery)); 
	}
	public void CleanMessages()
	{
		WarnMessages.text = " ";
		WarnMesj.SetActive (false);
	}
	
	/// <summary>
	/// Delays use scaled time, so the message waits while the game is paused; CleanMessages leaves
	/// a single space rather than empty text.
	/// </summary>
	IEnumerator MessagesWritten(string EnteryIE)
	{
		yield return new WaitForSeconds(1f);
		WarnMessages.text = EnteryIE;
		yield return new WaitForSeconds(2.5f);
		CleanMessages();
	}
}
