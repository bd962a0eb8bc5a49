/*
 * Spawns the selected car at race start, turns it to face the current level's heading, and hands
 * its CarControl to the shared static state. It then loads the HUD and ranking scenes on top of
 * the race and removes itself. staticVars supplies the car index, level number, spawn points and
 * PC flag, and it receives the control reference and the race-start flags. Awake does all the
 * spawning in one pass. The coroutine waits one frame after each additive load so that the new
 * scene's objects can be found.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AddCarToStage : MonoBehaviour {
	/// <summary>
	/// Inserted between "cars/" and the car name, so the PC build loads for example "cars/PC/car3"
	/// instead of "cars/car3".
	/// </summary>
	private string pcVersion = string.Empty;
	
	void Awake () {
		// Restores normal game speed in case an earlier scene left the time scale changed, for
		// example paused at 0.
		Time.timeScale = 1;
		// Persists the current selection so it is still known after a restart.
		PlayerPrefs.SetInt("carSelected", staticVars.carSelected);
		GameObject go = null;
		if (staticVars.pcVersion)
			pcVersion = "PC/";
		
		// Each case loads prefab carN and places it at the same spawn point, pista01p[1]. Only the
		// prefab name differs between cases.
		switch (staticVars.carSelected) {
			case 1:
			{
				go = Instantiate(Resources.Load("cars/"+pcVersion+"car1")) as GameObject;
				go.transform.position = staticVars.pista01p[1];
				break;
			}
			case 2:
			{
				go = Instantiate(Resources.Load("cars/"+pcVersion+"car2")) as GameObject;
				go.transform.position = staticVars.pista01p[1];
				break;				
			}
			case 3:
			{
				go = Instantiate(Resources.Load("cars/"+pcVersion+"car3")) as GameObject;
				go.transform.position = staticVars.pista01p[1];
				break;
			}
			case 4:
			{
				go = Instantiate(Resources.Load("cars/"+pcVersion+"car4")) as GameObject;
				go.transform.position = staticVars.pista01p[1];
				break;
			}
			case 5:
			{
				go = Instantiate(Resources.Load("cars/"+pcVersion+"car5")) as GameObject;
				go.transform.position = staticVars.pista01p[1];
				break;
			}
			case 6: 
			{
				go = Instantiate(Resources.Load("cars/"+pcVersion+"car6")) as GameObject;
				go.transform.position = staticVars.pista01p[1];
				break;
			}
		}	

		// Only the yaw (Y angle) differs per level. It points the freshly spawned car along that
		// level's track.
		switch (staticVars.currentLevel) {
			case 1:
			{
				go.transform.rotation = Quaternion.Euler(new Vector3(0,300,0));
				break;
			}
			case 2:
			{
				go.transform.rotation = Quaternion.Euler(new Vector3(0,114,0));
				break;						
			}
			case 3: 
			{
				go.transform.rotation = Quaternion.Euler(new Vector3(0,-67,0));
				break;				
			}
			case 4: 
			{
				go.transform.rotation = Quaternion.Euler(new Vector3(0,118,0));
				break;
			}
			case 5: 
			{
				go.transform.rotation = Quaternion.Euler(new Vector3(0,-60,0));
				break;
			}
			case 6:
			{
				go.transform.rotation = Quaternion.Euler(new Vector3(0,120,0));
				break;				
			}
		}
		
		// GetComponentInChildren also checks the root object. The reference is stored so other
		// scripts can reach the car through staticVars.
		CarControl carControl = go.GetComponentInChildren<CarControl>();
		staticVars.carControl = carControl;
		
		
		// The race-start flags are set after the car exists and before its controller is enabled.
		staticVars.persecucionFlag = 2;
		staticVars.enInicio = false;
		staticVars.tutorialMostrado = false;
		staticVars.inicioCarrera = true;
		
		// The controller is enabled before its camera is initialised.
		carControl.enabled = true;
		carControl.inicializaCamara();
		
		StartCoroutine(loadHUD());

		
	}
	
	/// <summary>
	/// LoadLevelAdditive completes at the end of the frame, so each yield waits one frame before
	/// GameObject.Find can see the loaded objects.
	/// </summary>
	IEnumerator loadHUD() {

		Application.LoadLevelAdditive("hud");
		yield return 0;

        // Only the HUD canvas is shown; the clear and pause canvases start hidden. The position
        // label is filled from posCar.
        GameObject.Find("Canvas_HUD").GetComponent<Canvas>().enabled = true;
		GameObject.Find("Canvas_CLEAR").GetComponent<Canvas>().enabled = false;		
		GameObject.Find("Canvas_PAUSE").GetComponent<Canvas>().enabled = false;		
		GameObject.Find("POSICION").GetComponent<Text>().text = staticVars.posCar.ToString();

		Application.LoadLevelAdditive("ranking");
		yield return 0;
		
		// The loading canvas is hidden only after the ranking scene has been added.
		GameObject.Find("canvas_Loading").GetComponent<Canvas>().enabled = false;


		// Setup is finished, so this helper object goes away while the spawned car remains.
		Destroy(gameObject);

	}
	
}
