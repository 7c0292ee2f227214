/*
 * Drives the goblin in the draw scene. Kick plays animation value 5 and returns to 4 after 1 s,
 * KickMove starts a short forward run after 0.5 s, and Back adds 300 coins and returns to the main
 * game scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class KickGoblin : MonoBehaviour {

    Renderer rend;
    Vector3 offset;
    Animator anim;
    public float MoveSpeed; // goblin move speed
    private int Coin;
    private Vector3 LerpPos;

    private void Start()
    {
        offset = transform.position - new Vector3(transform.position.x - 5.0f, transform.position.y, transform.position.z);
        MoveSpeed = 0.0f;
        anim = GetComponent<Animator>();
        anim.SetInteger("anim", 1);
        // Only the last value, 4, is left on the animator after Start.
        anim.SetInteger("anim", 4);
    }

    private void FixedUpdate()
    {

      
        transform.position = new Vector3(transform.position.x + MoveSpeed * Time.deltaTime, transform.position.y, transform.position.z);
        // Speed grows only inside (1.0, 4.8). KickMove's 1.1 rises by 5 per second and passes 4.8
        // in about 0.74 s, then drops straight to 0; a speed of 0 stays 0.
        if (MoveSpeed < 4.8f && MoveSpeed > 1.0f)
        {
            MoveSpeed += 5.0f * Time.deltaTime;
        }
        else {
            MoveSpeed = 0.0f;
        }

     }

    public void Kick() {
        anim.SetInteger("anim", 5);
        StartCoroutine(StartIdle());
    }
    IEnumerator StartIdle() {
        yield return new WaitForSeconds(1.0f);
        anim.SetInteger("anim", 4);
    }

    public void KickMove() {
        StartCoroutine(KickMoveStart());
    }


    IEnumerator KickMoveStart() {
        yield return new WaitForSeconds(0.5f);
        MoveSpeed = 1.1f;
    }


    public void Back() {
        ObscuredPrefs.SetInt("CheckRestartBtn", 0);
        AudioManager.Instance().ClickUIMenu();
        Coin = ObscuredPrefs.GetInt("Coin", 0);
        Coin = Coin + 300;
        ObscuredPrefs.SetInt("Coin", Coin);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Gonaldo_GameScene");
    }
}
