/*
 * Component with empty Start and Update hooks; it does nothing at runtime.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BatakSetupNames : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
