/*
 * Runs the front-end menu: a main canvas, a car selection canvas with its own camera, a track
 * selection canvas, and a loading canvas shown while a race scene loads. Coins and ownership live
 * in PlayerPrefs. Each owned car or track is marked by the presence of a "car"+index or
 * "track"+index key, and index 0 always counts as owned. Car and track selections are 1-based and
 * are stored in staticVars, so the race scene reads them there. Buttons call the public methods.
 * fendeNiaAPI.instance supplies ads, video rewards and purchases through events that are
 * subscribed in OnEnable and removed in OnDisable.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class mainControl : MonoBehaviour {
	
	public Canvas canvas_Main;
	public Canvas canvas_SelectCar;
	
	/// <summary>
	/// 1-based index of the shown car; every array lookup subtracts 1 from it.
	/// </summary>
	int carSelected;
	public RectTransform [] cars;
	public Transform [] carsBG;
	public Text carNombre;
	public Text carVelocidad;
	public Text carAceleracion;
	public Text carManejo;
	public Text selectCar_coinsEntel;
	public RectTransform selectCar_next;
	public RectTransform selectCar_buy;
	/// <summary>
	/// These parallel arrays are indexed 0..numAutos-1. Start fills them, so any code that reads
	/// them must run after Start.
	/// </summary>
	string [] carsAutomovil = new string[staticVars.numAutos];
	int [] carsVelocidad = new int[staticVars.numAutos];
	int [] carsAceleracion = new int[staticVars.numAutos];
	int [] carsManejo = new int[staticVars.numAutos];
	int [] carsCost = new int[staticVars.numAutos];
	
	public Canvas canvas_SelectWorld;
	public RectTransform [] pistas;
	public Image [] pistasBG;

	public Text fecha;
	public Text dificultad;
	string [] pistasNombre = new string[staticVars.totalTracks];
	string [] pistasDificultad = new string[staticVars.totalTracks];
	int [] pistasCost = new int[staticVars.totalTracks];
	public RectTransform selectWorld_next;
	public RectTransform selectWorld_buy;
	/// <summary>
	/// 1-based like carSelected. Its value also goes into the scene name "stage0"+pistaSelected.
	/// </summary>
	int pistaSelected;
	
	Canvas canvas_Loading;
	public Text selectWorld_coinsEntel;
	
	public Image icoUnmute;
	public Image icoMute;
	
	
	public mainAnim scriptAnim;
	
	public Camera cameraSelectCar;
	
	// The get-coins buttons that OnEnable looked up; a tag lookup finds none once they are hidden.
	GameObject[] botonesGetCoins = new GameObject[0];
	
	/// <summary>
	/// Marks the player as out of a race and adds the "ranking" scene to this one additively.
	/// </summary>
	void Awake(){
		PlayerPrefs.SetInt ("ingame", 0);
		StartCoroutine(loadRanking());
	}
	
	IEnumerator loadRanking(){
		Application.LoadLevelAdditive ("ranking");
		yield return 0;
	}
	
	void Start(){
		
		transform.GetComponent<Camera>().enabled = true;
		cameraSelectCar.enabled = false;
		
		if(staticVars.volume == 0){
			AudioListener.volume = 0f;
			icoMute.enabled = true;
			icoUnmute.enabled = false;
		}
		else{
			AudioListener.volume = 1f;
			icoMute.enabled = false;
			icoUnmute.enabled = true;
		}
		
		carSelected = staticVars.carSelected;
		pistaSelected = staticVars.currentLevel;
		
		canvas_Main.enabled = true;
		canvas_SelectCar.enabled = false;
		canvas_SelectWorld.enabled = false;
		
		// Found by name at runtime, so an object named canvas_Loading with a Canvas must exist in
		// the loaded scenes.
		canvas_Loading = GameObject.Find("canvas_Loading").GetComponent<Canvas>();
		
		canvas_Loading.enabled = false;
		
		// Coming back from a race skips the main canvas and opens car selection at once. The flag
		// is cleared so that the next menu start shows the main canvas.
		if(staticVars.FromGame){
			main_Play();
		}
		staticVars.FromGame = false;
		
		
		
		carsAutomovil[0] = "Fendeniaa 2000";
		carsVelocidad[0] = 321;
		carsAceleracion[0] = 80;
		carsManejo[0] = 95;
		carsCost[0] = 0;
		
		carsAutomovil[1] = "Plasnado PK";
		carsVelocidad[1] = 336;
		carsAceleracion[1] = 70;
		carsManejo[1] = 80;
		carsCost[1] = 100;		
		
		carsAutomovil[2] = "Wildfire ZX";
		carsVelocidad[2] = 350;
		carsAceleracion[2] = 90;
		carsManejo[2] = 90;
		carsCost[2] = 200;		
		
		carsAutomovil[3] = "Excelerator 8500";
		carsVelocidad[3] = 365;
		carsAceleracion[3] = 95;
		carsManejo[3] = 95;
		carsCost[3] = 250;
		
		carsAutomovil[4] = "Black Streak CX";
		carsVelocidad[4] = 380;
		carsAceleracion[4] = 80;
		carsManejo[4] = 90;
		carsCost[4] = 450;
		
		carsAutomovil[5] = "Voltiac GT";
		carsVelocidad[5] = 400;
		carsAceleracion[5] = 90;
		carsManejo[5] = 100;
		carsCost[5] = 700;
		
		
		// The saved car replaces the one read above; with nothing saved that one stays. The value
		// must lie between 1 and the number of cars, because it is used minus 1 as an index into carsBG.
		carSelected = staticVars.carSelected = PlayerPrefs.GetInt("carSelected", staticVars.carSelected);
		// With no saved key, GetInt returns 0, so a first run starts with no coins.
		staticVars.coins = PlayerPrefs.GetInt("coins");
		setCarVisible();
		
		// Only the selected car's 3D preview meshes are switched on. selectCar hides the previous
		// car's meshes before it shows the next one.
		MeshRenderer [] mr = carsBG[carSelected-1].GetComponentsInChildren<MeshRenderer>();
		for(int i=0;i<mr.Length;i++)
			mr[i].enabled = true;
		
		selectCar_coinsEntel.text = staticVars.coins.ToString();
		selectWorld_coinsEntel.text = staticVars.coins.ToString();
		
		
		pistasNombre[0] = "Yadena City";
		pistasDificultad[0] = "EASY";
		pistasCost[0] = 0;
		
		pistasNombre[1] = " Faraway Passage";
		pistasDificultad[1] = "EASY";
		pistasCost[1] = 100;
		
		pistasNombre[2] = "Frostbite Desert";
		pistasDificultad[2] = "MEDIUM";
		pistasCost[2] = 150;
		
		pistasNombre[3] = "Giant Wilds";
		pistasDificultad[3] = "MEDIUM";
		pistasCost[3] = 200;
		
		pistasNombre[4] = "Pharaoh's highway";
		pistasDificultad[4] = "HARD";
		pistasCost[4] = 250;
		
		pistasNombre[5] = "Weeping Ice Fields";
		pistasDificultad[5] = "HARD";
		pistasCost[5] = 300;
		
		// The loop keeps the last index whose cost the player can afford, not the last owned one,
		// and it ignores the value read from staticVars.currentLevel earlier. With 160 coins, the
		// costs 0, 100 and 150 pass and 200 fails, so pistaSelected ends at 3.
		for(int i=0; i<pistas.Length; i++){
			if(staticVars.coins >= pistasCost[i]){
				pistaSelected = i+1;
			}
		}
		
		staticVars.currentLevel = pistaSelected;
		
		
		setPistasVisible();
		
		
		pistasBG[pistaSelected-1].enabled = true;
		
		fendeNiaAPI.instance.showInterstitial();

	}
	
	void Update(){
		// Fills the selected track's highlight image at 2 per second, so a fill of 0 reaches 1 in
		// half a second, and then it stops.
		if(pistasBG [pistaSelected - 1].fillAmount < 1){
			pistasBG [pistaSelected - 1].fillAmount += Time.deltaTime * 2;
		}
	}
	
	/// <summary>
	/// Redraws every track button. Owned ones are fully opaque with no price; the others are at 0.6
	/// alpha and show "$cost". The selected one is scaled to 1.05 and the rest to 0.9. Last, it
	/// picks the action button: next if the track is owned, buy if it is not owned but affordable,
	/// and neither otherwise.
	/// </summary>
	void setPistasVisible(){
		for(int i=0; i<pistas.Length; i++){
			pistas[i].localScale = new Vector3(.9f, .9f, .9f);
			
			if(PlayerPrefs.HasKey("track"+i) || i == 0){
				pistas[i].GetComponentInChildren<Text>().text = "";
				pistas[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
				pistas[i].GetComponentInChildren<Text>().color = new Color(0, 1, 0, 1);
			}
			else{
				pistas[i].GetComponentInChildren<Text>().text = "$"+pistasCost[i];
				pistas[i].GetComponent<Image>().color = new Color(1, 1, 1, .6f);
				pistas[i].GetComponentInChildren<Text>().color = new Color(0, 1, 0, .6f);
			}
		}
		
		pistas[pistaSelected-1].localScale = new Vector3(1.05f, 1.05f, 1.05f);
		
		fecha.text = pistasNombre[pistaSelected-1];
		dificultad.text = pistasDificultad[pistaSelected-1];
		
		if(PlayerPrefs.HasKey("track"+(pistaSelected-1).ToString()) || pistaSelected-1 == 0){
			selectWorld_next.GetComponent<Image>().enabled = true;
			selectWorld_next.GetComponent<Button>().enabled = true;
			selectWorld_buy.GetComponent<Image>().enabled = false;
			selectWorld_buy.GetComponent<Button>().enabled = false;
		}
		else{
			selectWorld_next.GetComponent<Image>().enabled = false;
			selectWorld_next.GetComponent<Button>().enabled = false;
			selectWorld_buy.GetComponent<Image>().enabled = false;
			selectWorld_buy.GetComponent<Button>().enabled = false;
			

			if(staticVars.coins >= pistasCost[pistaSelected-1]){
				selectWorld_buy.GetComponent<Image>().enabled = true;
				selectWorld_buy.GetComponent<Button>().enabled = true;
			}
		}
	}
	
	/// <summary>
	/// The coin check is repeated here, so the button cannot spend coins the player no longer has.
	/// Only the presence of the key matters later, because HasKey is the test, not the stored 1.
	/// Both coin labels are refreshed because each canvas shows its own copy.
	/// </summary>
	public void selectPista_BUY(){
		if(staticVars.coins >= pistasCost[pistaSelected-1]){
			
			staticVars.coins -= pistasCost[pistaSelected-1];
			PlayerPrefs.SetInt ("coins", (int)staticVars.coins);
			PlayerPrefs.SetInt("track"+(pistaSelected-1), 1);
			
			selectWorld_next.GetComponent<Image>().enabled = true;
			selectWorld_next.GetComponent<Button>().enabled = true;
			selectWorld_buy.GetComponent<Image>().enabled = false;
			selectWorld_buy.GetComponent<Button>().enabled = false;
			
			pistas[pistaSelected-1].GetComponentInChildren<Text>().text = "";
			pistas[pistaSelected-1].GetComponent<Image>().color = new Color(1, 1, 1, 1);
			pistas[pistaSelected-1].GetComponentInChildren<Text>().color = new Color(0, 1, 0, 1);
		
			selectCar_coinsEntel.text = staticVars.coins.ToString();
			selectWorld_coinsEntel.text = staticVars.coins.ToString();
		}
	}
	
	/// <summary>
	/// Same layout as setPistasVisible but for cars, with locked cars at 0.4 alpha. The condition
	/// is written inverted: locked means no key and an index above 0.
	/// </summary>
	void setCarVisible(){
		
		for(int i=0; i<cars.Length; i++){
			cars[i].localScale = new Vector3(.9f, .9f, .9f);
			
			if(PlayerPrefs.HasKey("car"+i) || i == 0){
				cars[i].GetComponentInChildren<Text>().text = "";
				cars[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
				cars[i].GetComponentInChildren<Text>().color = new Color(0, 1, 0, 1);
			}
			else{
				cars[i].GetComponentInChildren<Text>().text = "$"+carsCost[i];
				cars[i].GetComponent<Image>().color = new Color(1, 1, 1, .4f);
				cars[i].GetComponentInChildren<Text>().color = new Color(0, 1, 0, .4f);
			}
		}
		
		// Scales the selected car's button to 1.05 so it stands out from the others at 0.9.
		cars[carSelected-1].localScale = new Vector3(1.05f, 1.05f, 1.05f);
		
		carNombre.text = carsAutomovil[carSelected-1];
		carVelocidad.text = carsVelocidad[carSelected-1].ToString()+" MPH";
		carAceleracion.text = carsAceleracion[carSelected-1].ToString()+"/100";
		carManejo.text = carsManejo[carSelected-1].ToString()+"/100";
		
		Debug.Log (carSelected - 1);
		
		if(PlayerPrefs.HasKey("car"+(carSelected-1).ToString()) == false && carSelected-1 > 0){
			selectCar_next.GetComponent<Image>().enabled = false;
			selectCar_next.GetComponent<Button>().enabled = false;
			selectCar_buy.GetComponent<Image>().enabled = false;
			selectCar_buy.GetComponent<Button>().enabled = false;
			
			
			if(staticVars.coins >= carsCost[carSelected-1]){
				selectCar_buy.GetComponent<Image>().enabled = true;
				selectCar_buy.GetComponent<Button>().enabled = true;
			}
		}
		else{
			selectCar_next.GetComponent<Image>().enabled = true;
			selectCar_next.GetComponent<Button>().enabled = true;
			selectCar_buy.GetComponent<Image>().enabled = false;
			selectCar_buy.GetComponent<Button>().enabled = false;
		}
	}
	
	/// <summary>
	/// Mirrors selectPista_BUY for cars. It deducts the cost, saves the coins and the "car"+index
	/// key, swaps the buy button for next, and unlocks the button's look.
	/// </summary>
	public void selectCar_Buy(){
		if(staticVars.coins >= carsCost[carSelected-1]){
			
			staticVars.coins -= carsCost[carSelected-1];
			PlayerPrefs.SetInt ("coins", (int)staticVars.coins);
			PlayerPrefs.SetInt("car"+(carSelected-1),1);
			
			selectCar_buy.GetComponent<Image>().enabled = false;
			selectCar_buy.GetComponent<Button>().enabled = false;
			selectCar_next.GetComponent<Image>().enabled = true;
			selectCar_next.GetComponent<Button>().enabled = true;
			
			cars[carSelected-1].GetComponentInChildren<Text>().text = "";
			cars[carSelected-1].GetComponent<Image>().color = new Color(1, 1, 1, 1);
			cars[carSelected-1].GetComponentInChildren<Text>().color = new Color(0, 1, 0, 1);
		
			selectCar_coinsEntel.text = staticVars.coins.ToString();
			selectWorld_coinsEntel.text = staticVars.coins.ToString();
		}
	}
	
	/// <summary>
	/// Swaps to car selection. The menu camera on this object is switched off and cameraSelectCar
	/// on, so only one camera renders.
	/// </summary>
	public void main_Play(){
		
		scriptAnim.pauseStart();
		
		canvas_SelectCar.enabled = true;
		canvas_Main.enabled = false;
		transform.GetComponent<Camera>().enabled = false;	
		
		cameraSelectCar.enabled = true;
	}
	
	/// <summary>
	/// Reverses main_Play and restores the menu camera.
	/// </summary>
	public void selectCar_Back(){
		
		scriptAnim.pauseStart();
		
		canvas_SelectCar.enabled = false;
		canvas_Main.enabled = true;
		transform.GetComponent<Camera>().enabled = true;
		
		cameraSelectCar.enabled = false;
	}
	
	/// <summary>
	/// i is the 1-based car index from the UI button. It must lie between 1 and the length of
	/// carsBG, or the lookup throws. The old car's meshes are hidden first while carSelected still
	/// holds the old value.
	/// </summary>
	public void selectCar(int i){
		MeshRenderer [] mr = carsBG[carSelected-1].GetComponentsInChildren<MeshRenderer>();
		for(int j=0;j<mr.Length;j++)
			mr[j].enabled = false;
		carSelected = staticVars.carSelected = i;
		mr = carsBG[carSelected-1].GetComponentsInChildren<MeshRenderer>();
		for(int j=0;j<mr.Length;j++)
			mr[j].enabled = true;
		
		setCarVisible();
	}
	
	/// <summary>
	/// Only the canvases change; cameraSelectCar stays active behind the track canvas.
	/// </summary>
	public void selectCar_Next(){
		canvas_SelectCar.enabled = false;
		canvas_SelectWorld.enabled = true;
	}
	
	/// <summary>
	/// Re-enables cameraSelectCar and the car canvas while it hides the track canvas.
	/// </summary>
	public void selectPista_back(){
		
		transform.GetComponent<Camera>().enabled = false;
		cameraSelectCar.enabled = true;
			
		canvas_SelectCar.enabled = true;
		canvas_SelectWorld.enabled = false;
	}
	
	/// <summary>
	/// i is 1-based. The previous highlight is disabled before pistaSelected changes, so only one
	/// track is highlighted at a time.
	/// </summary>
	public void selectPista(int i){
		
		pistasBG[pistaSelected-1].enabled = false;
		pistaSelected = staticVars.currentLevel = i;
		pistasBG[pistaSelected-1].enabled = true;
		
		setPistasVisible();
	}
	
	/// <summary>
	/// The loading canvas is enabled first, and the coroutine then waits before the blocking scene
	/// load.
	/// </summary>
	public void selectPista_next(){
		canvas_SelectWorld.enabled = false;
		canvas_Loading.enabled = true;
		StartCoroutine(startGame());
	}
	
	IEnumerator startGame(){
		// The 0.2 second wait lets frames render with the loading canvas on before LoadLevel runs.
		yield return new WaitForSeconds(.2f);
		staticVars.totalAutos = 8;
		// The player's race position starts one past the number of cars, here 9. mataAuto then
		// counts it down as opponents are passed.
		staticVars.posCar = staticVars.totalAutos+1;
		staticVars.iniciaVars();
		staticVars.inicializaPista();
		
		staticVars.enOptions = false;
		PlayerPrefs.SetInt ("enOptions", 0);
			
		staticVars.numPlays++;
		PlayerPrefs.SetInt("numPlays", staticVars.numPlays);
		// Builds the scene name by plain concatenation, so pistaSelected 3 loads "stage03".
		Application.LoadLevel("stage0"+pistaSelected);
	}
	
	public void muteUnmute(){
		
		// 1 - volume flips between 0 and 1. Start only ever sets one of these two values.
		staticVars.volume = AudioListener.volume = 1 - AudioListener.volume;
		
		if(AudioListener.volume == 0){
			icoMute.enabled = true;
			icoUnmute.enabled = false;
		}
		else{
			icoMute.enabled = false;
			icoUnmute.enabled = true;
		}
	}
	
	public void likeFB()
	{
		fendeNiaAPI.instance.likeFanpage();
	}
	
	public void shareTW()
	{
		fendeNiaAPI.instance.shareTwitter();
	}
	public void displayVideo()
	{
		fendeNiaAPI.instance.showVideo();
	}
	
	
	void OnEnable()
	{
		//visib video boton
		if(!fendeNiaAPI.instance.hasVideo())
		{
			// Keeps the found buttons, because a tag search skips inactive objects.
			// adPlayableEvent needs this array to turn the same buttons back on. If a video is
			// already available, the array stays empty.
			GameObject[] gos = botonesGetCoins = GameObject.FindGameObjectsWithTag("btn_get_coins");
			foreach(GameObject g in gos)
			{
				if(g.name == "btn_get_coins")
				{
					g.SetActive(false);
				}
			}
		}
		
		
		// Every += here has a matching -= in OnDisable, so a handler is not added twice when the
		// object is re-enabled.
		fendeNiaAPI.instance.videoCached+=adPlayableEvent;
		fendeNiaAPI.instance.videoReward+=onVideoViewed;
		
		fendeNiaAPI.instance.hidebuttons +=hidebuttons;
		
		// Runs once now for the current state; later calls come through the event.
		hidebuttons();
		
	}
	
	void OnDisable()
	{
		fendeNiaAPI.instance.videoCached-=adPlayableEvent;
		fendeNiaAPI.instance.videoReward-=onVideoViewed;
		fendeNiaAPI.instance.hidebuttons-=hidebuttons;
	}
	
	void hidebuttons()
	{
		if(fendeNiaAPI.instance.mustHideInapp())
		{
			GameObject[] gos = GameObject.FindGameObjectsWithTag ("btn_removeAds");
			foreach(GameObject g in gos)
			{
				if(g.name == "btn_removeAds")
				{
					g.SetActive(false);
				}
			}
		}
	}
	
	void adPlayableEvent()
	{
		fendeNiaAPI.instance.log("adPlayableEvent: ");

			foreach(GameObject g in botonesGetCoins)
			{
				if(g.name == "btn_get_coins")
				{
					g.SetActive(true);
				}
			}
	}
	
	void onVideoViewed()
	{
		fendeNiaAPI.instance.log("Completed view- present reward.");
		
		// A completed video adds 10 coins. They are saved at once, and both coin labels are
		// refreshed.
		staticVars.coins+=10;
		PlayerPrefs.SetInt ("coins", (int)staticVars.coins);
		
		selectCar_coinsEntel.text = staticVars.coins.ToString();
		selectWorld_coinsEntel.text = staticVars.coins.ToString();
	}
	
	public void showLeaderboar()
	{
		fendeNiaAPI.instance.showHighscores();
	}
	
	public void purchaseItem()
	{
		fendeNiaAPI.instance.startPurchase();
	}
}
