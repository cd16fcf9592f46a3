/*
 * Marks one group of 13 cards by adding 1000 to the Value of Faces from start index 0, 13, 26 or
 * 39, and records the group's name in WhatIsKoz. Faces must hold the four groups in that order. A
 * second call for the same group adds another 1000.
 */
using UnityEngine;

public class KozAction : MonoBehaviour
{
    public GameObject[] Faces;
    public string WhatIsKoz;
    public void SetClub()
    {
        SetupNewValuesAfterSelection(0);
        WhatIsKoz = "Sinek";
    }
    public void SetDiamond()
    {
        SetupNewValuesAfterSelection(13);
        WhatIsKoz = "Karo";
    }
    public void SetHeart()
    {
        SetupNewValuesAfterSelection(26);
        WhatIsKoz = "Kupa";
    }
    public void SetSpade()
    {
        SetupNewValuesAfterSelection(39);
        WhatIsKoz = "Maca";
    }

    public void SetupNewValuesAfterSelection(int StartPoint)
    {
        int Limit = StartPoint + 13;
        for (int counterx = StartPoint; counterx < Limit; counterx++)
        {
            Faces[counterx].GetComponent<CardsAttributes>().Value = Faces[counterx].GetComponent<CardsAttributes>().Value + 1000;
        }
    }



}
