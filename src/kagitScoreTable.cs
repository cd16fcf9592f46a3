/*
 * Keeps four display strings for round scores and folds each round score from OT into the game
 * totals. WriteScore adds every SkorOfTur to SkorOfGame and blanks the strings; the totals are
 * added before OT.ResetScoreOfTur is called.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class KagitScoreTable : MonoBehaviour 
{
	public KagitOyunTakip OT;

	public string[] CurrentScore            = new string[4];
	// Use this for initialization

	void Start () 
	{
		SetEmptyTextArray();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void SetEmptyTextArray()
	{
		Debug.Log(" BatakScoreTable - SetTextArray calisiyor");
		for (int i = 0; i < 4; i++)
		{
			CurrentScore[i]                 = " ";
		}
	}


	public void ScoreForCurrentEl()
	{
		Debug.Log(" BatakScoreTable - ScoreForCurrentEl calisiyor");
		for (int i = 0; i < 4; i++)
		{
			// Refreshes the four strings from the current round scores; call it after those scores
			// change.
			CurrentScore[i]                 =                   OT.SkorOfTur[i].ToString();
		}
	}

	public void WriteScore()
	{
		Debug.Log(" BatakScoreTable - WriteScore calisiyor");

		CalculateScore          ();
		CalculateScoreTotal     ();
		SetEmptyTextArray       ();

		OT.ResetScoreOfTur      ();        
	}

	/// <summary>
	/// Has an empty body, so within WriteScore only CalculateScoreTotal changes any score.
	/// </summary>
	public void CalculateScore()
	{
	}

	public void CalculateScoreTotal()
	{
		for (int i = 0; i < 4; i++)
		{
			OT.SkorOfGame[i] = OT.SkorOfGame[i] + OT.SkorOfTur[i];
			Debug.Log("OT.SkorOfGame ["+i+"]" + OT.SkorOfTur[i]);
		}

	}



	public void NewStartCardDagitma()
	{
		Debug.Log(" BatakScoreTable - PassiveScoreTable calisiyor");

		OT.StartCardDagitma();
    }



    public void NewGame()
	{
		Debug.Log(" BatakScoreTable - NewGame calisiyor");

        for (int i = 0; i < 4; i++)
        {
            OT.SkorOfTur[i] = 0;
        }
        for (int i = 0; i < 4; i++)
        {
            OT.SkorOfGame[i] = 0;
        }

        // Zeros both score sets for all four players, then sets the round count to 0 with a limit
        // of 5.
        OT.NumberOfTur = 0;


        OT.MaxNumberOfTur = 5;
	}

    public void ReturnAnaMenu()
    {
		Debug.Log(" BatakScoreTable - ReturnAnaMenucalisiyor");

		// Loads the menu scene by name, as every other caller does.
		Application.LoadLevel("Ayarlar");
    }
}
