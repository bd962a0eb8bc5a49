/*
 * Counts laps at the finish line, shows speed and race time, and starts the end-of-race sequence
 * once enough laps are done.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.Impl;

public class meta : MonoBehaviour {
	
	public CarControl car;
	public int vueltas;
	public int vueltasNecesarias;
	public Text lap;
	
	Text timeText;
	Text SpeedText;
	float tiempo;
	float rndTime;
	
	public string nombreNivel = "";
	
	void Start () {
		lap = GameObject.Find("VUELTAS").GetComponent<Text>();
		timeText = GameObject.Find("TIEMPOTEXT").GetComponent<Text>();
		SpeedText = GameObject.Find("VELOCIDAD").GetComponent<Text>();
		// Starts at -1, so the first crossing of the line at the start makes it 0.
		vueltas = -1;
		
		if(staticVars.volume == 0){
			AudioListener.volume = 0f;
		}
		else{
			AudioListener.volume = 1f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Speed shown is velActual×4.87, floored. Values below 100 get one leading "0", so 45
		// shows as "045".
		int vel = (int)Mathf.Floor(car.velActual*4.87f);
		if(staticVars.inicioCarrera)
			vel = 0;
		SpeedText.text = "";
		if(vel<100) 
			SpeedText.text = "0";
		SpeedText.text+= vel.ToString();
		
		float vel1 = Mathf.Round((car.velActual * 8 / car.maxVel));
		if(vel1 > 8)
			vel1 = 8;
		
		if(!staticVars.inicioCarrera){
			tiempo+=staticVars.deltaTime;
			
			// Rebuilds the text only when the whole second changes. Tiempo 75.3 gives 75, which is
			// min 1 and seg 15, shown as "01'15".
			if(rndTime != Mathf.Floor(tiempo)){
				rndTime = Mathf.Floor(tiempo);
				float min = (int)(rndTime / 60f);
				float seg = rndTime % 60f;
				
				timeText.text = "";
				if(min < 10)
					timeText.text += "0";
				timeText.text += min.ToString()+"'";
				
				if(seg < 10)
					timeText.text += "0";
				timeText.text += seg.ToString();
			}
		}
	}
	
	void OnTriggerEnter(Collider collider){
		if(collider.tag == "coliderAutoTop"){
			vueltas++;
			Debug.Log("las vueltas necesarias!! " + vueltas);
			
			lap.text = (vueltas+1).ToString() + "/"+vueltasNecesarias.ToString();
			
			// On reaching the needed laps, the finish flag is set on the car and its speed is cut
			// to 30. The clear canvas is shown and the race music is swapped for the finish music.
			if(vueltas >= vueltasNecesarias){
				car.ganaste = true;
				car.velActual = 30;
				staticVars.velocidadAuto = car.velActual;
				
				lap.text = vueltasNecesarias.ToString() + "/"+vueltasNecesarias.ToString();
				Debug.Log("FIN DE LA CARRERA");
				GameObject.Find ("Canvas_CLEAR").GetComponent<stageClear>().mostrar();
				
				GameObject.Find("Music").GetComponent<AudioSource>().Stop();
				GameObject.Find("CLEARMUSIC").GetComponent<AudioSource>().Play ();
			}
			
			if(vueltas == 0){
				Debug.Log("asdf");
			}
		}
	}
	
	void OnTriggerExit(Collider collider){
	}
}
