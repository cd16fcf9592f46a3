using UnityEngine;

/// <summary>
/// Alternative bidding entry where the human bids ValueIhale. The Target argument is not used.
/// </summary>
public class IhaleFunctions : MonoBehaviour
{
    public IhaleProcess IHP;
    public int ValueIhale;
    public GameObject IhalePnl;
    
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetVariables(int Target)
    {
        // Only a strictly higher bid is accepted. Lower or equal bids are ignored without any
        // message.
        if(ValueIhale > IHP.BiggestIhale)
        {
            IHP.BiggestIhale = ValueIhale;
            IHP.OT.IHALE = IHP.BiggestIhale;
            IHP.CanIhale[0] = true;
            IhalePnl.SetActive(false);
            IHP.PlayTurn++;
            IHP.WhoStartIhale();

        }
    }

    public void Pass()
    {
        IHP.CanIhale[0] = false;
        // As the PASS button: the pass is shown and the next seat bids; the highest bidder stays.
        IHP.MethodForIePlayerPASS();
    }
}
