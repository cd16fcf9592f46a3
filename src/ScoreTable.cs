/*
 * Drives the score panel between hands. ScoreForCurrentEl turns OT.SkorOfTur into strings in
 * CurrentScore and shows them in the four current labels. WriteScore fills the totals, the last
 * hand's tricks and the hands left, slides the panel in with DOTween, then clears the hand scores
 * in OyunTakip. PassiveScoreTable slides the panel out and starts the next deal, and NewGame
 * zeroes all scores before doing the same.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System.Collections;

public class ScoreTable : MonoBehaviour {
    public OyunTakip OT;
    public GameObject ScoreTablePanel, BackGroundScore, PassiveBackGroundScorePosition, ActiveBackGroundScorePosition, VolumeButton,ExitButton, DevamButton;
    public GameObject Panel_A, Panel_B, Panel_C;
    public Text CurrentMainPlayerEl, CurrentPlayerA, CurrentPlayerB, CurrentPlayerC;
    public Text TotalMainPlayerEl, TotalPlayer_A_Score, TotalPlayer_B_Score, TotalPlayer_C_Score;
    public Text SonElScoreTable_MainPlayer, SonElScoreTable_Main_A, SonElScoreTable_Main_B, SonElScoreTable_Main_C;
    public Text KalanElSayi;
    public Text Player_A_Name, Player_B_Name, Player_C_Name;
    /// <summary>
    /// Indexed by seat: 0 is the main player, then A, B and C, matching the label order in
    /// SetTextArray.
    /// </summary>
    public string[] CurrentScore = new string[4];
    public bool CanPasiv,CanDevam;
	// Use this for initialization
	void Start () {
        SetEmptyTextArray();
        SetTextArray();
        CanPasiv = false;
        CanDevam = true;
        ScoreTablePanel.SetActive(false);
        VolumeButton.SetActive(true);
        ExitButton.SetActive(true);
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void SetTextArray()
    {
        CurrentMainPlayerEl.text = CurrentScore[0];
        CurrentPlayerA.text = CurrentScore[1];
        CurrentPlayerB.text = CurrentScore[2];
        CurrentPlayerC.text = CurrentScore[3];

    }
    public void SetEmptyTextArray()
    {
        int counter = 0;
        for (counter = 0; counter < 4; counter++)
        {
            CurrentScore[counter] = " ";
        }

        SetTextArray();
    }
    public void ScoreForCurrentEl()
    {
        int counter = 0;
        for (counter = 0; counter < 4; counter++)
        {
            CurrentScore[counter] =  OT.SkorOfTur[counter].ToString();
        }
        SetTextArray();
    }
    public void WriteScore()
    {
        TotalMainPlayerEl.text = OT.SkorOfGame[0].ToString();
        TotalPlayer_A_Score.text = OT.SkorOfGame[1].ToString();
        TotalPlayer_B_Score.text = OT.SkorOfGame[2].ToString();
        TotalPlayer_C_Score.text = OT.SkorOfGame[3].ToString();
        SonElScoreTable_MainPlayer.text = OT.SkorOfTur[0].ToString();
        SonElScoreTable_Main_A.text = OT.SkorOfTur[1].ToString();
        SonElScoreTable_Main_B.text = OT.SkorOfTur[2].ToString();
        SonElScoreTable_Main_C.text = OT.SkorOfTur[3].ToString();
        // Hands left is the maximum minus the hands played; for example 10 - 3 shows 7.
        int Devam = OT.MaxNumberOfTur - OT.NumberOfTur;
        KalanElSayi.text = Devam.ToString();
        // The current labels are blanked and the panel is shown before OT.ResetScoreOfTur, because
        // the last-hand figures above must be read from SkorOfTur first.
        SetEmptyTextArray();
        MovementsOfScoreTable();
        OT.ResetScoreOfTur();
    }
    public void MovementsOfScoreTable()
    {
        ActiveScoreTableMovement();
        CanPasiv = true;
        // Continue is offered only while hands remain; e.g. with MaxNumberOfTur 5, NumberOfTur 4
        // shows it and 5 hides it.
        if(OT.NumberOfTur<OT.MaxNumberOfTur)
        {
            DevamButton.SetActive(true);
        }
        else if(OT.NumberOfTur>=OT.MaxNumberOfTur)
        {
            DevamButton.SetActive(false);
        }
    }
    public void PassiveScoreTable()
    {
        // CanPasiv is set only when the panel is shown, so repeated presses start dealing once per
        // showing, and NewGame does nothing further unless the panel is up.
        if (CanPasiv == true)
        {
            CanPasiv = false;

            StartCoroutine(PassiveScoreTableMovement());
            OT.StartCardDagitma();
        }

    }
    public void NewGame()
    {
        int counterA = 0;
        for(counterA =0;counterA<4;counterA++)
        {
            OT.SkorOfTur[counterA] = 0;
        }
        for (counterA = 0; counterA < 4; counterA++)
        {
            OT.SkorOfGame[counterA] = 0;
        }
        OT.NumberOfTur = 0;
        // PlayerPrefs.GetInt returns 0 when the key is absent, which leaves no hands to play.
        OT.MaxNumberOfTur = PlayerPrefs.GetInt("ElSayisi");
        PassiveScoreTable();
    }
    public void ReturnAnaMenu()
    {
        Application.LoadLevel("Ayarlar");
    }
    public void ActiveScoreTableMovement()
    {
        Player_A_Name.text = " ";
        Player_B_Name.text = " ";
        Player_C_Name.text = " ";
        ScoreTablePanel.SetActive(true);
        BackGroundScore.transform.DOMove(ActiveBackGroundScorePosition.transform.position, 0.5f);
        VolumeButton.SetActive(false);
        ExitButton.SetActive(false);
        Panel_A.SetActive(false);
        Panel_B.SetActive(false);
        Panel_C.SetActive(false);
    }
    IEnumerator PassiveScoreTableMovement()
    {
        Panel_A.SetActive(true);
        Panel_B.SetActive(true);
        Panel_C.SetActive(true);
        Player_A_Name.text = PlayerPrefs.GetString("Player_1");
        Player_B_Name.text = PlayerPrefs.GetString("Player_2");
        Player_C_Name.text = PlayerPrefs.GetString("Player_3");
        ScoreTablePanel.SetActive(false);
        BackGroundScore.transform.DOMove(PassiveBackGroundScorePosition.transform.position, 0.5f);
        VolumeButton.SetActive(true);
        ExitButton.SetActive(true);
        // This wait comes after every change, so nothing in this method is delayed by it.
        yield return new WaitForSeconds(0.3f);
    }

}
