/*
 * Runs the end-of-race screen: mostrar hides the race canvases, pays coins by finishing place,
 * adds them to the saved score and submits it. Retry and next buttons show the loading canvas and
 * load a scene after a short wait, and retry resets the race state first. While enabled, the
 * screen listens to the ad events of fendeNiaAPI to hide or show the coin and remove-ads buttons
 * and to pay 10 coins for a watched video.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class stageClear : MonoBehaviour {

	public Text coinsZenteno;
	public Text coinsLevel;
	public Text PosLevel;
	// The get-coins buttons that OnEnable looked up; a tag lookup finds none once they are hidden.
	GameObject[] botonesGetCoins = new GameObject[0];

	// Use this for initialization
	void Start () {
	
	}
	
	public void mostrar(){
		
		PlayerPrefs.SetInt("ingame",0);
		GameObject.Find("Canvas_HUD").GetComponent<Canvas>().enabled = false;
		GameObject.Find("Canvas_PAUSE").GetComponent<Canvas>().enabled = false;
		transform.GetComponent<Canvas>().enabled = true;
		int coins = 0;
		// Places 1 to 9 pay from 70 down to 5 coins; any other place pays 0 and leaves the place
		// label unchanged.
		switch(staticVars.posCar){
		case 1:
			coins = 70;
			PosLevel.text = "1st";
			break;
		case 2:
			coins = 60;
			PosLevel.text = "2nd";
			break;
		case 3:
			coins = 50;
			PosLevel.text = "3rd";
			break;
		case 4:
			coins = 40;
			PosLevel.text = "4th";
			break;
		case 5:
			coins = 30;
			PosLevel.text = "5th";
			break;
		case 6:
			coins = 20;
			PosLevel.text = "6th";
			break;
		case 7:
			coins = 15;
			PosLevel.text = "7th";
			break;
		case 8:
			coins = 10;
			PosLevel.text = "8th";
			break;
		case 9:
			coins = 5;
			PosLevel.text = "9th";
			break;
		}
		staticVars.coins += coins;
		coinsLevel.text = coins.ToString();
		PlayerPrefs.SetInt("coins", (int)staticVars.coins);
		
		//colocar puntaje de la carrera
		int scorex = coins + PlayerPrefs.GetInt("score");
		PlayerPrefs.SetInt("score",scorex);
		fendeNiaAPI.instance.submitHighscores(scorex);

		coinsZenteno.text = staticVars.coins.ToString();
		
	}

    void OnPostScoreComplete(string error, object result) {
		return;
    }

	
	public void Reintentar(){

		fendeNiaAPI.instance.showInterstitial();

		GameObject.Find("canvas_Loading").GetComponent<Canvas>().enabled = true;
		StartCoroutine(reiniciarRealsc());
	}
	IEnumerator reiniciarRealsc() {
        // WaitForSeconds counts scaled time, so the reset and load wait on the game clock.
        yield return new WaitForSeconds(0.2f);
	
		staticVars.totalAutos = 8;
		// The player's place starts one past the last car.
		staticVars.posCar = staticVars.totalAutos+1;
		staticVars.iniciaVars();
		staticVars.inicializaPista();
		staticVars.enOptions = false;
		PlayerPrefs.SetInt("enOptions",0);
		staticVars.numPlays++;
		PlayerPrefs.SetInt("numPlays",staticVars.numPlays);
		// The scene name is built by plain concatenation: level 3 gives stage03, level 10 gives
		// stage010.
		Application.LoadLevel("stage0"+staticVars.currentLevel);

    }

	public void Siguiente(){
		GameObject.Find("canvas_Loading").GetComponent<Canvas>().enabled = true;
		StartCoroutine(volver_menuRealsc());
	}
	IEnumerator volver_menuRealsc() {
        yield return new WaitForSeconds(0.2f);

		staticVars.FromGame = true;
		Application.LoadLevel("menu");
		
    }

	public void likeFB(){
		fendeNiaAPI.instance.likeFanpage();
	}

	public void shareTW(){
		fendeNiaAPI.instance.shareTwitter();
	}

	public void displayVideo() {
        fendeNiaAPI.instance.showVideo();
    }

	void OnEnable() {
		if(!fendeNiaAPI.instance.hasVideo()){
			// The found buttons are stored so adPlayableEvent can show them again; if a video is
			// ready the stored list stays as it was.
			GameObject[] listButtons = botonesGetCoins = GameObject.FindGameObjectsWithTag("btn_get_coins");
			foreach(GameObject button in listButtons) {
	    		 if(button.name == "btn_get_coins"){
					button.SetActive(false);
				}
			}
		}
		
        // Each subscription here is undone in OnDisable, so a hidden screen gets no ad events.
        fendeNiaAPI.instance.videoCached += adPlayableEvent;
        fendeNiaAPI.instance.videoReward += onVideoViewed;
		fendeNiaAPI.instance.hidebuttons += hidebuttons;
		// The call at once hides the remove-ads buttons without waiting for the event.
		hidebuttons();
    }
    void OnDisable() {
        fendeNiaAPI.instance.videoCached -= adPlayableEvent;
        fendeNiaAPI.instance.videoReward -= onVideoViewed;
        fendeNiaAPI.instance.hidebuttons -= hidebuttons;

    }
    void hidebuttons() {
        if(fendeNiaAPI.instance.mustHideInapp()){
			GameObject[] listButtons = GameObject.FindGameObjectsWithTag("btn_removeAds");
			foreach(GameObject button in listButtons){
	    		 if(button.name == "btn_removeAds"){
					button.SetActive(false);
				}
			}
		}
	}
	void adPlayableEvent() {
        fendeNiaAPI.instance.log("adPlayableEvent: ");
		// Shows again the buttons named btn_get_coins that OnEnable found and hid.
		foreach(GameObject button in botonesGetCoins) {
    		 if(button.name == "btn_get_coins"){
				button.SetActive(true);
			}
		}
    }
    void onVideoViewed() {
        fendeNiaAPI.instance.log("Completed view- present reward.");
		// A watched video pays 10 coins, saved right away.
		staticVars.coins += 10;
		PlayerPrefs.SetInt("coins", (int)staticVars.coins);
		coinsZenteno.text = staticVars.coins.ToString();
		
    }
	public void showLeaderboar() {
        fendeNiaAPI.instance.showHighscores();
		
    }
	public void purchaseItem(){
		fendeNiaAPI.instance.startPurchase();
	}
}
