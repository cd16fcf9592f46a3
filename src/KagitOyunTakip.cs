/*
 * Runs the deal at the start of a game and keeps the round and score counters that the other Kagit
 * scripts read. Start launches CardDagitmaSekil, which flips all 52 faces, stacks them at
 * CardOrigin, moves cards out to the four seat spots with short pauses, flips them back and then
 * calls SCC.SetGame. KagitPlayerActions adds trick wins to SkorOfTur and calls AraToplama after
 * the last trick. ResetScoreOfTur clears those scores, together with the AI and player state in
 * AIT, AIP and PAtr, before the next round.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class KagitOyunTakip : MonoBehaviour
{
    public KagitSingCardControler SCC;
    public KagitPlayerActions PA;
    public KagitScoreTable ST;
    public KagitAITargetScore AIT;
    public KagitAIPlayers AIP;
    public KagitPlayersAttributes PAtr;
    
    public Transform CardOrigin;

    public AudioSource audio;

    public bool StartIhaleProcess;
    public bool GameCanStart;
    public bool CanKoz;

    public int FirstSarter;
    public int DecisionOfKoz;
    public int IhaleOwner;
    public int IHALENO;
    public int NumberOfTur;
    public int MaxNumberOfTur;
    public double IHALE;


    public int[] KozSave = new int[4];
    public int[] SkorOfTur = new int[4];
    public int[] SkorOfGame = new int[4];

    // Use this for initialization
    void Start()
    {
        // StartCoroutine runs the coroutine at once up to its first wait, so the fields below are
        // assigned while it waits its 3 seconds.
        StartCoroutine("CardDagitmaSekil");
        StartIhaleProcess = false;
        GameCanStart = false;
        CanKoz = false;
        SetDefaultImages();
        IHALE = 4;
        NumberOfTur = 0;
        MaxNumberOfTur = 5;
        SkorOfGame[0] = 0;
        SkorOfGame[1] = 0;
        SkorOfGame[2] = 0;
        SkorOfGame[3] = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetDefaultImages ()
    {
        
    }



    IEnumerator CardDagitmaSekil ()
    {
        Debug.Log(" BatakOyunTakibi - CardDagitmaSekil calisiyor");

        IHALE = 4;
        yield return new WaitForSeconds(3f);
        int counterx = 0;
        // Each face turns 180 degrees about y and jumps to CardOrigin, so SCC.Faces needs at least
        // 52 entries.
        while (counterx < 52)
        {
            Debug.Log("counterx :" + counterx);
            Debug.Log("counterx :" + counterx);
            SCC.Faces[counterx].transform.eulerAngles = new Vector3(SCC.Faces[counterx].transform.eulerAngles.x, SCC.Faces[counterx].transform.eulerAngles.y + 180, SCC.Faces[counterx].transform.eulerAngles.z);
            SCC.Faces[counterx].transform.position = new Vector3(CardOrigin.position.x, CardOrigin.position.y, CardOrigin.position.z);
            Debug.Log("counterx :" + counterx);
            counterx += 1;
            Debug.Log("counterx :" + counterx);
        }

        counterx = 0;
        // Each pass moves four consecutive faces to seats A, B, C and the main spot, 0.1 s apart,
        // so counterx goes 0, 4, 8, 12, 16. These five passes move faces 0 to 19, and faces 20 to
        // 51 stay at CardOrigin.
        while (counterx < 20)
        {
            SCC.Faces[counterx].transform.DOMove(SCC.DagitmaA.position, 0.3f, false);
            yield return new WaitForSeconds(0.1f);
            counterx += 1;
            SCC.Faces[counterx].transform.DOMove(SCC.DagitmaB.position, 0.3f, false);
            yield return new WaitForSeconds(0.1f);
            counterx += 1;
            SCC.Faces[counterx].transform.DOMove(SCC.DagitmaC.position, 0.3f, false);
            yield return new WaitForSeconds(0.1f);
            counterx += 1;
            // The sound plays once per pass, just before the main player's card moves.
            audio.Play();
            SCC.Faces[counterx].transform.DOMove(SCC.DagitmaMain.position, 0.3f, false);
            yield return new WaitForSeconds(0.1f);
            counterx += 1;
        }

        yield return new WaitForSeconds(0.5f);

        counterx = 0;
        // A second 180-degree turn brings every face back to the rotation it had before the first
        // loop, and then SCC.SetGame runs.
        while (counterx < 52)
        {
           SCC.Faces[counterx].transform.eulerAngles = new Vector3(SCC.Faces[counterx].transform.eulerAngles.x, SCC.Faces[counterx].transform.eulerAngles.y + 180, SCC.Faces[counterx].transform.eulerAngles.z);
            counterx += 1;
        }
        SCC.SetGame();
    }

    public void WriteTheSmallAnnoucements ()
    {
        Debug.Log(" BatakOyunTakibi - WriteTheSmallAnnoucements calisiyor");
        IHALENO = ReturnToInt(IHALE);
    }

    /// <summary>
    /// Counts a finished round and has ST redraw the score. KagitPlayerActions calls it after the
    /// thirteenth trick.
    /// </summary>
    public void AraToplama ()
    {
        NumberOfTur += 1;
        ST.WriteScore();
    }


    /// <summary>
    /// Maps a bid to an integer through overlapping open ranges, where the later match wins. For
    /// example, 5.0 matches only (4,6) and gives 5, while 4.5 matches (3,5) and then (4,6) and also
    /// gives 5. So whole numbers from 4 to 11 map to themselves and fractions round up, but 11.5
    /// gives 11. Anything at or below 3, or at or above 12, keeps the default 4.
    /// </summary>
    public int ReturnToInt (double Num)
    {
        int returnInt = 4;

        if (Num > 3 && Num < 5)
        {
            returnInt = 4;
        }
        if (Num > 4 && Num < 6)
        {
            returnInt = 5;
        }
        if (Num > 5 && Num < 7)
        {
            returnInt = 6;
        }
        if (Num > 6 && Num < 8)
        {
            returnInt = 7;
        }
        if (Num > 7 && Num < 9)
        {
            returnInt = 8;
        }
        if (Num > 8 && Num < 10)
        {
            returnInt = 9;
        }
        if (Num > 9 && Num < 11)
        {
            returnInt = 10;
        }
        if (Num > 10 && Num < 12)
        {
            returnInt = 11;
        }

        return returnInt;
    }


    /// <summary>
    /// Clears the round scores and every shared counter before the next round. PA.NumberOfTur goes
    /// back to 0, so trick counting restarts.
    /// </summary>
    public void ResetScoreOfTur ()
    {
        Debug.Log(" BatakOyunTakibi - ResetScoreOfTur calisiyor");
        for (int x= 0; x < 4; x ++)
        {
            SkorOfTur[x] = 0;
        }

        ResetAllVariablesofAllClasses();
        StartIhaleProcess = false;
        GameCanStart = false;
        PA.NumberOfTur = 0;
        CanKoz = false;
        PA.KozCan = false;
        
    }

    /// <summary>
    /// Starts a new deal with the same coroutine Start uses, without resetting any counter itself.
    /// </summary>
    public void StartCardDagitma ()
    {
        Debug.Log(" BatakOyunTakibi - StartCardDagitma - Coroutine cagriliyor calisiyor");

        StartCoroutine("CardDagitmaSekil");
        
    }

    /// <summary>
    /// Counters go to 0 and flags to false, with two exceptions: AIP's Can flags are set to true,
    /// and PAtr.MiddleCardCounter restarts at 1.
    /// </summary>
    public void ResetAllVariablesofAllClasses ()
    {
        Debug.Log(" BatakOyunTakibi - ResetAllVariablesofAllClasses");
        // AIT - KozSecimi Belirleme
        AIT.ScoreSinek = 0;
        AIT.ScoreKaro = 0;
        AIT.ScoreKupa = 0;
        AIT.ScoreMaca = 0;
        AIT.ScoreKoz = 0;
        AIT.ScoreKozOpt = 0;
        AIT.ScoreKozOptTotal = 0;
        AIT.MinusKozScore = 0;
        AIT.TotalKozCardNum = 0;

        AIT.SinekKoz = false;
        AIT.KaroKoz = false;
        AIT.KupaKoz = false;
        AIT.MacaKoz = false;

        AIT.T_SinekCounter = 0;
        AIT.T_KaroCounter = 0;
        AIT.T_KupaCounter = 0;
        AIT.T_MacaCounter = 0;

        // AIP
        AIP.CountTotalEl = 0;

        AIP.SinekCounter = 0;
        AIP.KaroCounter = 0;
        AIP.KupaCounter = 0;
        AIP.MacaCounter = 0;
        AIP.FlagCounter = 0;

        AIP.CanSinek = true;
        AIP.CanKaro = true;
        AIP.CanKupa = true;
        AIP.CanMaca = true;

        // PAT
        PAtr.CounterTypeArray = 0;
        PAtr.CounterSameCards = 0;
        PAtr.MiddleCardCounter = 1;
        PAtr.ZeroAffect = false;
        PAtr.HaveKoz = false;
        PAtr.HaveSameCard = false;
        PAtr.MainPlayerHaveKoz = false;
        PAtr.MainPlayerHaveSameCard = false;
        PAtr.MainHaveBiggerCard = false;

        // The value -1 lies outside the seat numbers 0 to 3 that index the score arrays.
        IhaleOwner = -1;

    }
}
