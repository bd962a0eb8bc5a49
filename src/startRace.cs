/*
 * Plays the start countdown: the first image shows for 2 seconds, then four images follow for 1
 * second each, with the sound starting at the second. Clearing inicioCarrera when the last image
 * appears is what lets the cars begin to advance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class startRace : MonoBehaviour {

	public Image S0;
	public Image S1;
	public Image S2;
	public Image S3;
	public Image S4;

	public AudioSource snd;


	// Use this for initialization
	void Start () {
	
		S0.enabled = true;
		S1.enabled = false;
		S2.enabled = false;
		S3.enabled = false;
		S4.enabled = false;

		snd = GetComponent<AudioSource>();

		StartCoroutine(startRaceReal());
		
	}
	
	IEnumerator startRaceReal() {
		
		yield return new WaitForSeconds(2);
		
		S0.enabled = false;
		S1.enabled = true;
		
		snd.Play();
		
		yield return new WaitForSeconds(1);
		
		S1.enabled = false;
		S2.enabled = true;
		
		yield return new WaitForSeconds(1);
		
		S2.enabled = false;
		S3.enabled = true;
		
		yield return new WaitForSeconds(1);
		
		S3.enabled = false;
		S4.enabled = true;
		// From here siguePath adds speed to each car's path position.
		staticVars.inicioCarrera = false;
		yield return new WaitForSeconds(1);
		S4.enabled = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
