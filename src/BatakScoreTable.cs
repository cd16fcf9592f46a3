/*
 * Shows per-hand and running scores for four seats, with slot 0 for the main player and 1 to 3 for
 * the others, using hand tallies in OT.SkorOfTur and bids in IHP.IhaleRecords. WriteScore turns
 * tallies into points, adds them to OT.SkorOfGame, fills the table texts and slides the table in.
 * PassiveScoreTable slides the table out and starts the next deal. CanPasiv lets each shown table
 * be dismissed once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class BatakScoreTable : MonoBehaviour
{
    public BatakOyunTakip OT;
    public BatakIhaleProcess IHP;

    public GameObject ScoreTablePanel;
    public GameObject BackGroundScore;
    public GameObject PassiveBackGroundScorePosition;
    public GameObject ActiveBackGroundScorePosition;
    public GameObject VolumeButton;
    public GameObject ExitButton;

    public GameObject DevamButton;


    public GameObject Panel_A;
    public GameObject Panel_B;
    public GameObject Panel_C;

    public Text CurrentMainPlayerEl;
    public Text CurrentPlayerA;
    public Text CurrentPlayerB;
    public Text CurrentPlayerC;

    public Text TotalMainPlayerEl;
    public Text TotalPlayer_A_Score;
    public Text TotalPlayer_B_Score;
    public Text TotalPlayer_C_Score;

    public Text SonElScoreTable_MainPlayer;

    public Text SonElScoreTable_Main_A;
    public Text SonElScoreTable_Main_B;
    public Text SonElScoreTable_Main_C;

    public Text KalanElSayi;

    public Text Player_A_Name;
    public Text Player_B_Name;
    public Text Player_C_Name;

    /// <summary>
    /// Per-seat strings for the current-hand row; a single space blanks a cell.
    /// </summary>
    public string[] CurrentScore = new string[4];

    public bool CanPasiv;
    public bool CanDevam;

    void Start(){
        SetEmptyTextArray();
        SetTextArray();
        CanPasiv = false;
        CanDevam = true;
        ScoreTablePanel.SetActive(false);
        VolumeButton.SetActive(true);
        ExitButton.SetActive(true);
    }

    void Update(){
    }

    public void SetTextArray(){
       CurrentMainPlayerEl.text = CurrentScore[0];
       CurrentPlayerA.text = CurrentScore[1];
       CurrentPlayerB.text = CurrentScore[2];
       CurrentPlayerC.text = CurrentScore[3];
    }

    public void SetEmptyTextArray() {
        for (int z = 0; z < 4; z++) {
            CurrentScore[z] = " ";
        }
        SetTextArray();
    }

    public void ScoreForCurrentEl() {
        for (int z = 0; z < 4; z++) {
            // WriteScore later blanks this row again through SetEmptyTextArray.
            CurrentScore[z] = OT.SkorOfTur[z].ToString();
        }
        SetTextArray();
    }

    public void WriteScore(){
        // Remaining hands are computed before anything else: MaxNumberOfTur 5 and NumberOfTur 2
        // show 3.
        int Devam = OT.MaxNumberOfTur - OT.NumberOfTur;
        CalculateScore();
       
        CalculateScoreTotal();
        SetSkorGame();
        SetSkorTur();
        KalanElSayi.text = Devam.ToString();
        SetEmptyTextArray();
        MovementsOfScoreTable();
        // The hand tallies are reset last, because CalculateScoreTotal and SetSkorTur above read
        // OT.SkorOfTur.
        OT.ResetScoreOfTur();
    }

    public void SetSkorGame() {
        TotalMainPlayerEl.text = OT.SkorOfGame[0].ToString();
        TotalPlayer_A_Score.text = OT.SkorOfGame[1].ToString();
        TotalPlayer_B_Score.text = OT.SkorOfGame[2].ToString();
        TotalPlayer_C_Score.text = OT.SkorOfGame[3].ToString();
    }

    public void SetSkorTur() {
        SonElScoreTable_MainPlayer.text = OT.SkorOfTur[0].ToString();
        SonElScoreTable_Main_A.text = OT.SkorOfTur[1].ToString();
        SonElScoreTable_Main_B.text = OT.SkorOfTur[2].ToString();
        SonElScoreTable_Main_C.text = OT.SkorOfTur[3].ToString();
    }

    public void CalculateScore()
    {
        int z = 0;
        int WhatPlayerShouldMake = 0;
        int Eksi = 0;
        while (z < 4)
        {
            WhatPlayerShouldMake = (int)IHP.IhaleRecords[z];
            Eksi = OT.SkorOfTur[z] - WhatPlayerShouldMake;
            // Making the bid, or going up to 3 over, scores bid × 10 plus the overtricks: bid 4
            // with 6 taken gives 42. Falling short, or going 4 or more over, scores -(bid × 10): 3
            // or 8 taken gives -40. The tally is overwritten with points, so this must run only
            // once per hand.
            if (Eksi >= 0 && Eksi <= 3)
                OT.SkorOfTur[z] = (WhatPlayerShouldMake * 10) + Eksi;
            else { 
                OT.SkorOfTur[z] = -(WhatPlayerShouldMake * 10);
            }
            z++;
        }
    }

    public void CalculateScoreTotal() {
        for (int z = 0; z < 4; z++) {
            OT.SkorOfGame[z] = OT.SkorOfGame[z] + OT.SkorOfTur[z];
        }
    }

    public void MovementsOfScoreTable() {
        ActiveScoreTableMovement();
        CanPasiv = true;
        // The continue button is shown only while hands remain; the two conditions together cover
        // every case.
        if (OT.NumberOfTur < OT.MaxNumberOfTur) {
            DevamButton.SetActive(true);
        }
        else if(OT.NumberOfTur >= OT.MaxNumberOfTur){
            DevamButton.SetActive(false);
        }
    }

    public void PassiveScoreTable(){
        // Stops repeated clicks from dismissing the table and redealing more than once.
        if (CanPasiv) {
            CanPasiv = false;
            StartCoroutine(PassiveScoreTableMovement());
            OT.StartCardDagitma();
        }
    }

    public void NewGame()
    {
        for (int d = 0; d < 4; d++) {
            OT.SkorOfTur[d] = 0;
        }
        for (int d = 0; d < 4; d++) {
            OT.SkorOfGame[d] = 0;
        }
        OT.NumberOfTur = 0;
        // A new game is fixed at 5 hands. PassiveScoreTable acts only if CanPasiv is still true
        // from the table last shown.
        OT.MaxNumberOfTur = 5;
        PassiveScoreTable();
    }

    public void ReturnAnaMenu() {
        // Loads the scene with this name.
        Application.LoadLevel("Ayarlar");
    }

    public void ActiveScoreTableMovement(){
        // The name labels are blank while the table is shown and are refilled with fixed names in
        // PassiveScoreTableMovement.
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
        Player_A_Name.text = "ALI";
        Player_B_Name.text = "ARDA";
        Player_C_Name.text = "EFE";
        ScoreTablePanel.SetActive(false);
        BackGroundScore.transform.DOMove(PassiveBackGroundScorePosition.transform.position, 0.5f);
        VolumeButton.SetActive(true);
        ExitButton.SetActive(true);
        // The wait follows every change, so it delays nothing visible.
        yield return new WaitForSeconds(0.3f);
    }
}
