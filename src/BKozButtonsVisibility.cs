using UnityEngine;

/// <summary>
/// Shows or hides both trump choice objects together, based on SCC.IsKozSelected.
/// </summary>
public class BKozButtonsVisibility : MonoBehaviour
{
    public SingCardControler SCC;
    public GameObject KozNe1, KozNe2;
    // Update is called once per frame
    void Update()
    {
       
    }

    //Control KozButtons
    public void ControlKozButtons()
    {
        KozNe1.SetActive(SCC.IsKozSelected);
        KozNe2.SetActive(SCC.IsKozSelected);
    }

}
