/*
 * Hides its object two seconds after each enable, starting a new timer every time it reappears.
 */
using System.Collections;
using UnityEngine;

public class eraseCoinSprite : MonoBehaviour {     
    void OnEnable()
    {
        StartCoroutine(EraseCoinPanel());
    }

    IEnumerator EraseCoinPanel()
    {
        yield return new WaitForSeconds(2f);
        gameObject.SetActive(false);
    }
}
