/*
 * Loops an animation, its particles and its audio: when the animation stops, emission is turned
 * off, and a coroutine restarts everything after a wait. Entering a trigger fades the audio out,
 * and pauseStart toggles the sound on and off.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class mainAnim : MonoBehaviour {

    private bool enEspera;

    public ParticleSystem PS;

    public AudioSource AS;

    private bool fadeDown;

    public bool soundOff;

    // Use this for initialization
    void Start () {
        soundOff = false;
        enEspera = false;
        fadeDown = false;
        // This slows all scaled time, so the 4-second wait in nextAuto lasts about 5.7 real
        // seconds.
        Time.timeScale = 0.7f;
    }
	
	// Update is called once per frame
	void Update () {
        if (!GetComponent<Animation>().isPlaying && !enEspera)
        {
            // enEspera stops Update starting a new coroutine every frame during the wait.
            enEspera = true;
            PS.enableEmission = false;
            StartCoroutine(nextAuto());
        }

        if (fadeDown)
        {
            if (AS.volume > 0)
            {
                // Volume falls by one unit per scaled second, so full volume fades out in about
                // one second.
                AS.volume -= Time.deltaTime;
            }  
        }  
    }
    IEnumerator nextAuto()
    {
        yield return new WaitForSeconds(4);
        GetComponent<Animation>().Play();
        PS.enableEmission = true;
        // Volume comes back only when sound is not switched off.
        if (!soundOff)
        {
            AS.volume = 1;
        }

        fadeDown = false;
        enEspera = false;
    }

    void OnTriggerEnter(Collider c)
    {
        fadeDown = true;
    }

    public void pauseStart()
    {
        soundOff = !soundOff;
        // Sound is restored at 0.8 only when switching it on outside a fade; otherwise it is
        // silenced.
        if (!soundOff && !fadeDown)
        {
            AS.volume = 0.8f;
        }
        else
        {
            AS.volume = 0;
        }
    }
}
