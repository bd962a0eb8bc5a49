/*
 * Moves one car along the shared path in staticVars, keeping its place as a fraction porcentaje
 * that wraps at 1 and counts laps. Start scales distances by track length and takes a slot idAuto
 * in the staticVars arrays of position, speed, lane and death, which every car reads to find its
 * neighbours. waitForUpdate runs only once every car has taken its slot, and enMuerte then steers
 * the car: -1 waits for a clear spot and spawns, 0 races and dodges slower cars, 1 plays the crash
 * tween, and 2 ends it and returns the car to -1.
 */
using UnityEngine;


public class siguePath : MonoBehaviour {
	
	public float velocidad;
    private float velReal;
	private int punto;
	private int puntoSiguiente;
	private Transform auto;
	private bool finCamino;
	public int carril;
	public Transform carroseria;
	public Transform carroseriaPivote;
	public float factorRotacion = 6;
	private Vector3 vectorInc;
	private Vector3 vectorDir;
	private bool muerto;
	private float index;
	private int enMuerte;
	/// <summary>
	/// Side offsets of the four lanes, filled in iniciaAuto; a lane index from 0 to 3 picks one.
	/// </summary>
	private float[] carriles = new float[4];
    public float vueltas;
	private float velAux;
	public float avanzeChoque = 450;
	public float aparicion = 1300;
	private Vector3 rotacionIni;
	public Material materialT;
	public Material materialN;
    public float porcentaje;
    private Vector3[] puntos;
    private Vector3 vectorDist;
    /// <summary>
    /// Index of this car in the staticVars per-car arrays, taken from the shared counter in Start.
    /// </summary>
    private int idAuto;
	protected AbstractGoTween _tween;
	protected AbstractGoTween _tweenCambio;
	protected AbstractGoTween _tweenFinalChoque;
	private bool enCambioCarril;
	public Transform sombra;
	public bool rival;
	/// <summary>
	/// Speed saved before the first halving behind a blocked car; 0 means nothing is saved.
	/// </summary>
	private float velocidadAux;
	public float vidaMax = 100;
	private float velBoost;
	private float vida;
	private bool enChoque;
	public bool enZonaBarrera;
	/// <summary>
	/// Lane beside a barrier; the default -99 matches no lane index, so the side searches never
	/// report it unless it is set.
	/// </summary>
	public int carrilZonaBarrera = -99;
    private float velBoostAux;
	private float factorPista;
	public float velocidadFinal;
	public int lap;
	public float velocidadIni = 660;

	void Start () {

		// factorPista is this track's length relative to the track at index 7 of largoPistas. A
		// track half as long gives 0.5, so distances and speeds expressed as path fractions below
		// double.
		factorPista = staticVars.largoPistas[staticVars.currentLevel-1]/staticVars.largoPistas[7];
		aparicion = aparicion / factorPista;
		avanzeChoque = avanzeChoque / factorPista;
		staticVars.porcentajeActual = 0;

		velocidadIni = velocidadIni / factorPista;
		Debug.Log("EL LARGO PISTAS!! "+factorPista);
		enCambioCarril = false;
		// velocidadIni ends as the scaled inspector speed, which the rival branch restores later,
		// while velocidad itself starts at 0.
		velocidad = velocidad / factorPista;
		velocidadIni = velocidad;
		velocidad = 0;
		idAuto = staticVars.idAuto;
        staticVars.speedAutos[idAuto] = velocidad;
        staticVars.muerteAutos[idAuto] = false;
        porcentaje = 0;
        auto = transform;
		rotacionIni = carroseriaPivote.localEulerAngles;
		porcentaje = staticVars.porcentajeActual + aparicion - 0.0097f;
		staticVars.porcentajeAutos[idAuto] = porcentaje;
		// Advancing the shared counter is what LateUpdate compares with totalAutos to know that
		// every car is placed.
		staticVars.idAuto++;
		auto.position = staticVars.path.getPointOnPath(porcentaje);
		// velReal is what is added to porcentaje per unit of staticVars.deltaTime: a velocidad of
		// 660 gives 0.0066.
		velReal = velocidad/100000;
		// -1 makes the first update wait in comparaAutos for a clear spot before spawning.
		enMuerte = -1;

	}

	void iniciaAuto(){
		enMuerte = 0;
		carriles[0] = 1.5f;
		carriles[1] = -1.5f;
		carriles[2] = 4.5f;
		carriles[3] = -4.5f;
		// The integer overload of Random.Range excludes its maximum, so the lane is 0 to 3.
		carril = Random.Range(0,carriles.Length);
		carroseriaPivote.localPosition = new Vector3(carriles[carril],carroseriaPivote.localPosition.y, carroseriaPivote.localPosition.z);
        muerto = false;
        staticVars.muerteAutos[idAuto] = muerto;
		staticVars.carrilAutos[idAuto] = carril;
		
		auto.position = staticVars.path.getPointOnPath(porcentaje);
		if(sombra.GetComponent<Renderer>().enabled == false){
			sombra.GetComponent<Renderer>().enabled = true;
		}
	}

    /// <summary>
    /// True when no other registered car, dead or alive, lies within 0.002/factorPista of this car;
    /// with factorPista 0.5 that window is 0.004.
    /// </summary>
    bool comparaAutos() {
		for(int i=0;i<staticVars.idAuto;i++){
			if(i != idAuto){
				
				if(Mathf.Abs(staticVars.porcentajeAutos[i] - porcentaje) < 0.002f/factorPista){
					return false;
				}
			}
		}
        return true;
    }

    /// <summary>
    /// Returns the first live, slower car just ahead in the same lane, but only while no lane
    /// change runs; otherwise -2 in a barrier zone, else -1. Callers take any result but -1 as
    /// blocked.
    /// </summary>
    int BuscaAutoAdelante() {
        for (int i = 0; i < staticVars.idAuto; i++) {
            if (i != idAuto) {
                if (Mathf.Abs(staticVars.porcentajeAutos[i] - porcentaje) < 0.002f/factorPista) {
                    if (staticVars.porcentajeAutos[i] - porcentaje > 0 && !staticVars.muerteAutos[i] && carril == staticVars.carrilAutos[i]) {
                        if(!enCambioCarril){
                            if(velocidad > staticVars.speedAutos[i]){
							    return i;
                            }
                        }
                    }
                }
            }
        }
		if(enZonaBarrera){
			return -2;
		}
		return -1;
    }

	/// <summary>
	/// Same search for lane carril-1, a car whose lane plus one equals this one's; -2 when that
	/// lane is the barrier lane.
	/// </summary>
	int BuscaAutoIzq() {
        for (int i = 0; i < staticVars.idAuto; i++) {
            if (i != idAuto) {
                if (Mathf.Abs(staticVars.porcentajeAutos[i] - porcentaje) < 0.002f/factorPista) {
                    if (staticVars.porcentajeAutos[i] - porcentaje > 0 && !staticVars.muerteAutos[i] && carril == (staticVars.carrilAutos[i] + 1)) {
						if(!enCambioCarril){
							if(velocidad > staticVars.speedAutos[i]){
								return i;
							}
						}
                    }
                }
            }
        }
		if(carril-1 == carrilZonaBarrera){
			return -2;
		}
		return -1;
    }

	/// <summary>
	/// Same search for lane carril+1, with -2 when that lane is the barrier lane.
	/// </summary>
	int BuscaAutoDer() {
        for (int i = 0; i < staticVars.idAuto; i++) {
            if (i != idAuto) {
                if (Mathf.Abs(staticVars.porcentajeAutos[i] - porcentaje) < 0.002f/factorPista) {
                    if (staticVars.porcentajeAutos[i] - porcentaje > 0 && !staticVars.muerteAutos[i] && carril == (staticVars.carrilAutos[i] - 1)) {
						if(!enCambioCarril){
							if(velocidad > staticVars.speedAutos[i]){
								return i;
							}
						}
                    }
                }
            }
        }
		if(carril+1 == carrilZonaBarrera){
			return -2;
		}
		return -1;
    }

    /// <summary>
    /// cambiaMaterial must run while enMuerte still holds its old value, since it only swaps
    /// material when that is 2.
    /// </summary>
    public void trasladar() {
		cambiaMaterial();
        muerto = true;
        staticVars.muerteAutos[idAuto] = muerto;
		sombra.GetComponent<Renderer>().enabled = false;
		enMuerte = -1;
    }

	public void cambiaMaterial(){
		if(enMuerte == 2){
			carroseria.GetComponent<Renderer>().material = materialN;
		}
	}

    void LateUpdate() {
		ajustarRotacion();	
        if (staticVars.idAuto == staticVars.totalAutos) {
			
			// Placing cars before every slot exists would compare against unfilled entries of the
			// shared arrays.
			waitForUpdate();
        }
    }

	void waitForUpdate(){
		
		if(!muerto && enMuerte != -1 && enMuerte != -2){
			// A rival parked at speed 0 picks up its start speed once persecucionFlag reaches 2.
			if(rival && velocidad == 0 && staticVars.persecucionFlag == 2){
				velocidad = velocidadIni;
				velReal = velocidad / 100000;
				staticVars.speedAutos[idAuto] = velocidad;
			}
			else if(!enChoque){
				// The countdown in startRace clears inicioCarrera, so until then the car holds its
				// place.
				if(!staticVars.inicioCarrera){
					porcentaje += velReal*staticVars.deltaTime;
				}

				
				// A step past the end wraps and counts a lap: 1.003 becomes 0.003.
				if(porcentaje >= 1){
					porcentaje--;
					lap++;
				}

				auto.position = staticVars.path.getPointOnPath(porcentaje);
				staticVars.porcentajeAutos[idAuto] = porcentaje;
				
				int autoCerca = BuscaAutoAdelante();
				if(autoCerca != -1){
					
					int num = Random.Range(0,2);
					int nuevoCarril = -1;
					string tipoLado = string.Empty;
					
					// A random side is tried first; if it is blocked the other side is tried, and
					// the lane bounds 0 and 3 are kept.
					if(num == 0){
						nuevoCarril = BuscaAutoIzq();
						if(nuevoCarril != -1){
							nuevoCarril = BuscaAutoDer();
							if(nuevoCarril == -1 && carril < 3){
								tipoLado = "der";
							}
						} else if(carril > 0) {
							tipoLado = "izq";
						}
					} else {
						nuevoCarril = BuscaAutoDer();
						if(nuevoCarril != -1){
							nuevoCarril = BuscaAutoIzq();
							if(nuevoCarril == -1 && carril > 0){
								tipoLado = "izq";
							}
						} else if(carril < 3){
							tipoLado = "der";
						}
					}
					if(tipoLado != string.Empty){
						enCambioCarril = true;
						cambiaCarril(tipoLado);
					} else {
						if(velocidadAux == 0){
							velocidadAux = velReal;
						}
						// The halving repeats every frame the car stays blocked: 0.0066, 0.0033,
						// 0.00165, while velocidadAux keeps 0.0066.
						velReal = velReal / 2;
						
					}
					
				} else {
					if(velocidadAux != 0){
						// With the way clear, the speed saved before the first halving comes back.
						velReal = velocidadAux;
						velocidadAux = 0;
					}
				}
				
			}
		} else if(enMuerte == -1){
			// The car respawns at its own porcentaje, so it waits until no other car is near that
			// spot.
			if(comparaAutos()){
				iniciaAuto();
			}
		} else if(muerto && enMuerte == 0){
			// Five path points from behind to ahead of the car form the spline the body slides
			// along while it spins and fades.
			Vector3 vector1 = staticVars.path.getPointOnPath(porcentaje-(avanzeChoque*0.35f));
			Vector3 vector2 = staticVars.path.getPointOnPath(porcentaje);
			Vector3 vector3 = staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.35f));
			Vector3 vector4 = staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.7f));
			Vector3 vector5 = staticVars.path.getPointOnPath(porcentaje+avanzeChoque);
			
			Vector3[] vectores = new Vector3[5] {vector1,vector2,vector3,vector4,vector5};
			GoSpline spline = new GoSpline(vectores);
			carroseria.GetComponent<Renderer>().material = materialT;
			Go.to(auto.transform, 1.8f, new GoTweenConfig()
				.positionPath(spline)
				.setEaseType(GoEaseType.SineOut));
			// The yaw ends at 180 times vueltas degrees, so vueltas 4 gives two full turns.
			Vector3 eulerFinal = new Vector3(carroseriaPivote.localEulerAngles.x, 180*vueltas, carroseriaPivote.localEulerAngles.z);
			
			Go.to(carroseriaPivote.transform, 1.7f, new GoTweenConfig().localRotation(eulerFinal, true).setEaseType(GoEaseType.SineOut));
			_tween = Go.to(materialT, 1.85f, new GoTweenConfig()
				.materialColor(new Color(1, 1, 1, 0), "_Color")
				.setEaseType(GoEaseType.SineOut));
			_tween.setOnCompleteHandler(c => { 
				finMuerte();
			});
			sombra.GetComponent<Renderer>().enabled = false;
			// Setting 1 stops the crash tweens from being rebuilt on the next frame.
			enMuerte = 1;
		}
	}

	void cambiaCarril(string tipoLado){
		int nuevoCarril = 0;
		if(tipoLado == "izq"){
			nuevoCarril = carril - 1;
		} else if(tipoLado == "der"){
			nuevoCarril = carril + 1;
		}
		Vector3 posCarril = new Vector3(carriles[nuevoCarril],carroseriaPivote.localPosition.y, carroseriaPivote.localPosition.z);
		// The new lane is published at once, so other cars see it while the body is still sliding
		// across.
		carril = nuevoCarril;
		staticVars.carrilAutos[idAuto] = nuevoCarril;
		float tiempoCamb = 0.8f;
		if(rival){
			tiempoCamb = 0.45f;
		}
		if(_tweenCambio != null){
			// Destroying the running move keeps two tweens from fighting over the pivot position.
			_tweenCambio.destroy();
		}
		_tweenCambio = Go.to(carroseriaPivote.transform, tiempoCamb, new GoTweenConfig().localPosition(posCarril).setEaseType(GoEaseType.Linear));
		// The change lasts until the move ends, so the car does not change lane again on the way.
		_tweenCambio.setOnCompleteHandler(c => finCambioCarril());

	}

	void finCambioCarril(){
		enCambioCarril = false;
	}

	void finMuerte(){
		// 2 must be set before trasladar so that cambiaMaterial swaps the body to materialN.
		enMuerte = 2;
		// The fade changed the shared materialT, so its alpha goes back to 1 for the next crash.
		materialT.color = new Color(1,1,1,1); 
		carroseriaPivote.localEulerAngles = rotacionIni;
		trasladar();
		Debug.Log("fin muerte");
	}
	void finVuelta(){
		auto.position = staticVars.path.getPointOnPath(porcentaje);
		staticVars.porcentajeAutos[idAuto] = porcentaje;
		enMuerte = 0;
	}

	void ajustarRotacion(){
		if(!muerto && !enChoque){
			if(enMuerte == -1){
				Debug.Log("entre aqui po!!");
				// A car waiting to spawn snaps to face the point just ahead on the path.
				Quaternion newDir = Quaternion.LookRotation(staticVars.path.getPointOnPath(porcentaje+0.002f/factorPista) - auto.position);
				auto.rotation = newDir;
			} else {
				Quaternion newDir = Quaternion.LookRotation(staticVars.path.getPointOnPath(porcentaje+0.002f/factorPista) - auto.position);
				// A racing car turns gradually: with factorRotacion 6 and deltaTime 0.016, each
				// frame covers about 10% of the remaining angle.
				auto.rotation = Quaternion.Slerp(auto.rotation, newDir, staticVars.deltaTime*factorRotacion);
			}
		}
	}
}
