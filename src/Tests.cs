/*
 * Holds inspector references to four game components and two counters; Start and Update are empty.
 */
using UnityEngine;

public class Tests : MonoBehaviour
{
    public SingCardControler SCC;
    public PlayerActions PA;
    public AIihale AII;
    public AITargetScore AIT;
    public int starter = 0;
    public int ihaleWho = 0;

    private void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
