/*
 * Hides its object eight seconds after each enable, starting a new timer every time it reappears.
 */
using System.Collections;
using UnityEngine;

public class eraseloading : MonoBehaviour {     
    void OnEnable()
    {
        StartCoroutine(EraseLoadingImg());
    }

    IEnumerator EraseLoadingImg()
    {
        yield return new WaitForSeconds(8f);
        gameObject.SetActive(false);
    }
}
