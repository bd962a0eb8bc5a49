/*
 * Drives a player car each frame: Update turns keyboard or touch input and crash signals into a
 * speed, moves the car forward by it, and steers it through moveCarLeft and moveCarRight. tweenCar
 * then eases the visible body, wheels and camera toward targets set by that input. Speed, crash
 * type, touch phases and camera mode are shared through the static fields of staticVars, and the
 * sound manager reads velActual and maxVel from here. Start must run before Update, since it
 * caches the transforms and slopes the other methods use. The opening camera pan toward a rival is
 * a chain of tweens: inicializaCamara starts it, and finNewPaneo finishes it in two steps.
 */
using UnityEngine;

public class CarControl : MonoBehaviour {

    //objeto principal
    public GameObject car;
    //carroceria
    public GameObject carroseria;
    //ruedas
    public GameObject ruedaDelanteLeft;
    public GameObject ruedaDelanteRight;
    public GameObject wheelFL;
    public GameObject wheelFR;
    public GameObject ruedaTrasera;
    //cameras
    public GameObject cameraAmbiente;
    public GameObject lejaniaCamera;
    /// <summary>
    /// Cached transform of this object. Start also publishes it as staticVars.carReal, which is the
    /// transform interpolaChoque moves.
    /// </summary>
    private Transform carReal;

    //movimientos direccion
    private bool movingLeft;
    private bool movingRight;

    /// <summary>
    /// True while the brake is held. It lets the press and release blocks in Update each change the
    /// pitch only once.
    /// </summary>
    private bool frenado;

    private float lejaniaCameraInicial;
    private float angleCarInicial;
    private float maxLejaniaCar;

    public float velActual;

    /// <summary>
    /// Front-wheel steer still waiting to be applied. A turn press adds 20 degrees to one side, the
    /// release takes it back, and tweenCar drains it in steps.
    /// </summary>
    private float anguloRuedaActual;
    private float anguloLevantadaCarActual;
    private float AnguloCameraActual;

    /// <summary>
    /// Body pitch still waiting to be applied. Start sets it to -1.5 (half of the 3 degree
    /// acceleration lift), and tweenCar drains it toward zero.
    /// </summary>
    private float LevantadaActual;

    private float TiritonActual;

    private bool enDerrape;

    public Transform centerOfMass;

    private CarSoundManager soundManager;

    private bool enChoqueBorde;
    /// <summary>
    /// Pending counter-turn: 0 means none, 1 turns left and 2 turns right on the next frame, after
    /// which it is cleared.
    /// </summary>
    private int corregirGiro = 0;

    public Transform lookParticles;
    private bool emitLeft;
    private bool emitRight;
    private float tiempoFinDerrape;

    private ShakeCamera cameraShake;

    public float minDobladaNormal = 0.4f;
    public float maxDobladaNormal = 1.2f;
    public float aceleration = 0.05f;
    public float acelerationMin = 0.05f;
	public float acelerationMid = 0.007f;
	public float acelerationMax = 0.1f;
    public float maxVel = 90f;
    public float maxDerrapeVel = 35f;
    private float velFrenada = 3f;

    private float anguloDobladaRueda = 20; //se le suma y resta en cada lado al llegar a 345 y no moverse mas
    private float anguloDobladaCar = 4; //se le suma y resta en cada lado al llegar a 90 y no moverse mas
    private float anguloLevantadaCar = 4; //se le suma y resta en cada lado al llegar a 0 y no moverse mas
    private float anguloDobladaCamera = 5; //se le suma y resta en cada lado al llegar a 180 y no moverse mas
    private float movtiriton = -0.002f;
    private float anguloLevantadaAcelerar = 3; //se le suma y resta en cada lado al llegar a 0 y no moverse mas
    private float desaceleracionFrenadoDerrape = 0.35f;
    private float multiDerrape = 2.5f;
    private float extraDobladaDerrape = 35;
    /// <summary>
    /// Starts as an offset of 0.7. Start turns it into an absolute z by subtracting it from the
    /// camera's starting z.
    /// </summary>
    private float maxLejaniaCamera = 0.7f;

    /// <summary>
    /// Multiplies every speed change: 1 when driving, -velFrenada (-3) while braking and -1 after a
    /// win, so that acceleration becomes deceleration.
    /// </summary>
    private float frenada = 1f;
    /// <summary>
    /// Set by a brake press. It makes Update hand back half of the brake pitch once, when the car
    /// reaches zero speed.
    /// </summary>
    private bool restAngle;

    private float pendienteDoblada;
    private float pendienteLejaniaCamara;

    private GameObject autoRival;
    public bool ganaste = false;
    private AudioSource sonidoPass;

	protected AbstractGoTween _tween;
    private Vector3 cameraAmbientePos;

    /// <summary>
    /// Speed saved while the camera pans toward the rival. finPaneo(1) restores it.
    /// </summary>
    private float velAux = 0.0f;

    private float factorPista;

    private void lookParticlesFunc() {
    }

    /// <summary>
    /// Rotates the car by 60 degrees per second (1 degree at 60 fps) against a turn that
    /// moveCarLeft or moveCarRight flagged while sinGiro was nonzero. It applies this for one frame
    /// only.
    /// </summary>
    void corregirGiroMetodo() {
        if(corregirGiro > 0) {
            if(corregirGiro == 1) {
                transform.Rotate(0, -staticVars.deltaTime * 60f, 0);
            }
            else if(corregirGiro == 2) {
                transform.Rotate(0, staticVars.deltaTime * 60f, 0);
            }
            corregirGiro = 0;
        }
    }

    /// <summary>
    /// Plays out an edge bounce. Each frame the car moves sideways by at most v = deltaTime *
    /// velChoqueBorde (about 0.067 at 60 fps) while velVector.x is drained. For example, an x of
    /// 0.2 takes three frames. When less than one step remains, the rest is applied and both crash
    /// flags are cleared.
    /// </summary>
    void interpolaChoque() {
        float v = staticVars.deltaTime * staticVars.velChoqueBorde;
        if(staticVars.velVector.x >= v) {
            staticVars.carReal.Translate(v, 0, 0);
            staticVars.velVector.x -= v;
        }
        else if(staticVars.velVector.x <= -v) {
            staticVars.carReal.Translate(-v, 0, 0);
            staticVars.velVector.x += v;
        }
        else {
            staticVars.carReal.Translate(staticVars.velVector.x, 0, 0);
            // Dividing by factorPista makes this small progress step per frame larger when
            // factorPista is below 1.
            staticVars.porcentajeActual += (0.000015f / factorPista) * staticVars.deltaTime * 60f / 1.3f; 
            staticVars.velVector.x = 0;
            staticVars.velVector.y = 0;
            enChoqueBorde = false;
            staticVars.enChoque = false;
        }

        // The yaw part only runs while the bounce is still active, so any leftover velVector.y
        // stops turning the car on the same frame that x finishes.
        if(enChoqueBorde == true) {
            staticVars.porcentajeActual += (0.000015f / factorPista) * staticVars.deltaTime * 60f / 1.3f; 
            if(staticVars.velVector.y >= v)  {
                staticVars.carReal.Rotate(0, v * 7, 0);
                staticVars.velVector.y -= v;
            }
            else if(staticVars.velVector.y <= -v) {
                staticVars.carReal.Rotate(0, -v * 7, 0);
                staticVars.velVector.y += v;
            }
        }
    }

    /// <summary>
    /// Looks up "META-Goal" and "CarSounds" by name, so both objects must exist in the scene when
    /// this runs.
    /// </summary>
    void Start () {
        GameObject.Find("META-Goal").GetComponent<meta>().car = this;
        _tween = null;

        staticVars.carControlClase = this;

        staticVars.maxVel = maxVel;

        // Current track length over the one at index 7; after iniciaVars level 1 gives 4620 / 6940,
        // about 0.67.
        factorPista = staticVars.largoPistas[staticVars.currentLevel - 1] / staticVars.largoPistas[7];

        // This slope makes the turn rate fall in a straight line with speed. With the defaults it
        // is (0.4 - 1.2) / (90 - 0.05), about -0.0089, so the rate goes from 1.2 near standstill
        // to 0.4 at maxVel. It uses aceleration before the next step resets it.
        pendienteDoblada = (minDobladaNormal - maxDobladaNormal) / (maxVel - aceleration);
        cameraShake = cameraAmbiente.GetComponent<ShakeCamera>();
        lejaniaCameraInicial = lejaniaCamera.transform.localPosition.z;
        angleCarInicial = car.transform.localRotation.eulerAngles.y;
        // For example, a starting z of -5 becomes -5.7, the z reached at the deepest lean.
        maxLejaniaCamera = lejaniaCameraInicial - maxLejaniaCamera;
        maxLejaniaCar = angleCarInicial + extraDobladaDerrape;
        LevantadaActual = -anguloLevantadaAcelerar / 2f;

        aceleration = acelerationMin;

        carReal = transform;
        staticVars.carReal = carReal;
        // Must come after the two lines that make maxLejaniaCamera and maxLejaniaCar absolute.
        // With the defaults the slope is -0.7 / 35 = -0.02 of z per degree of body yaw.
        pendienteLejaniaCamara = (maxLejaniaCamera - lejaniaCameraInicial) / (maxLejaniaCar - angleCarInicial);
        soundManager = GameObject.Find("CarSounds").GetComponent<CarSoundManager>();
        GetComponent<Rigidbody>().centerOfMass = centerOfMass.localPosition;
    }

    /// <summary>
    /// Behaves by persecucionFlag. At -1 it snaps the camera yaw to the car. At 0 it starts one pan
    /// toward the rival, guarded by _tween being null, after zeroing the speed. At 1 it eases the
    /// camera yaw toward the car.
    /// </summary>
    public void inicializaCamara() {
        if(staticVars.persecucionFlag == -1) {
            cameraAmbiente.transform.rotation = Quaternion.Euler(cameraAmbiente.transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, cameraAmbiente.transform.rotation.eulerAngles.z);
        }
	    else if(staticVars.persecucionFlag == 0) {
            if(autoRival == null) {
                autoRival = GameObject.Find("rivalCarLookCenterLast");
            }

            Vector3 rivalPos = autoRival.transform.position;

            if(_tween == null) {
                velAux = velActual;
                velActual = 0;
                // velActual was zeroed on the line above, so only the small downward shift has any
                // effect here.
                transform.Translate(0f, -staticVars.deltaTime / 3f, velActual * staticVars.deltaTime / 1.3f);

                Debug.Log("LLAMO A LA ANIM PO!!");

                // Saved so that finNewPaneo(1) can tween the camera back to where it started.
                cameraAmbientePos = cameraAmbiente.transform.position;
                _tween = Go.to(cameraAmbiente.transform, 1, new GoTweenConfig().position(rivalPos, false).setEaseType(GoEaseType.SineOut));
                _tween.setOnCompleteHandler(c => { finNewPaneo(1); });
            }
        }
        else if(staticVars.persecucionFlag == 1) {
            cameraAmbiente.transform.rotation = Quaternion.Slerp(cameraAmbiente.transform.rotation, Quaternion.Euler(cameraAmbiente.transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, cameraAmbiente.transform.rotation.eulerAngles.z), Time.deltaTime * 6f);
            staticVars.persecucionFlag = 1;
        }
    }

    /// <summary>
    /// Step 1 returns the camera over 1.5 seconds and chains step 2. Step 2 sets enInicio and
    /// persecucionFlag 1, which let Update make the camera follow the car again.
    /// </summary>
    public void finNewPaneo(int tipo) {
        Debug.Log("EJECUTO ESTA WEA PO!!! ");
        switch(tipo) {
            case 1:
                //El paneo volvio al auto
                _tween = Go.to(cameraAmbiente.transform, 1.5f, new GoTweenConfig().position(cameraAmbientePos, false).setEaseType(GoEaseType.SineIn));
                _tween.setOnCompleteHandler(c => { finNewPaneo(2); });
                break;
            case 2:
                //Termino el paneo y todo ok, dejar al auto volver a moverse
                staticVars.enInicio = true;
                staticVars.persecucionFlag = 1;

                break;
        }
    }

    private void finMsgMC() {
    }

    /// <summary>
    /// Sets timeScale back to 1 and sets persecucionFlag to 0. Step 0 returns the camera in 0.6
    /// seconds. Step 1 sets persecucionFlag to 2, restores the saved speed and clears _tween so
    /// that a new pan can start.
    /// </summary>
    private void finPaneo(int tipo) {
        Time.timeScale = 1f;
        staticVars.persecucionFlag = 0;
        switch(tipo) {
            case 0:
                //El paneo volvio al auto
                _tween = Go.to(cameraAmbiente.transform, 0.6f, new GoTweenConfig().position(cameraAmbientePos, false).setEaseType(GoEaseType.SineIn));
                _tween.setOnCompleteHandler(c => { finPaneo(1); });
                break;
            case 1:
                //Termino el paneo y todo ok, dejar al auto volver a moverse
                staticVars.persecucionFlag = 2;
                velActual = velAux;
                velAux = 0;
                _tween = null;
                break;
        }
    }
    
    /// <summary>
    /// Releases the brake in the same way as the FRENADOKEYS block in Update. The touch brake
    /// phases are cleared even when no brake is held.
    /// </summary>
    public void GanaTiempo() {
        
        staticVars.touchFrenoDer = 0;
        staticVars.touchFrenoIzq = 0;
        
        // Only a held brake has a pitch to hand back.
        if(!frenado)
            return;
        frenada = 1f;
        LevantadaActual -= anguloLevantadaAcelerar;
        restAngle = false;
        frenado = false;
        if(velActual == 0)
            LevantadaActual += anguloLevantadaAcelerar / 2;
    }

    void Update() {

        if(ganaste) {
            frenada = -1f;
        }

        // Every other method here, and the sound fade, reads this per-frame time, so it has to be
        // set before anything else runs.
        staticVars.deltaTime = Time.smoothDeltaTime;
        
        lookParticlesFunc();
        
        corregirGiroMetodo();
        
        // Type 7 takes its speed from staticVars.velocidadAuto every frame, so whatever writes
        // that field sets the speed while on grass.
        if(staticVars.tipoChoque == 7) { //choque contra la Grass
            velActual = staticVars.velocidadAuto;
        }

        if (staticVars.inicioCarrera == true)
        {
            velActual = 0f;
        }
        

        // cambiarVelocidad is a one-shot signal. Normally the speed is only published. When the
        // signal is set, it is consumed here: the camera shakes by crash type, the car takes on
        // velocidadAuto, and any drift ends.
        if(!staticVars.cambiarVelocidad) {
            staticVars.velocidadAuto = velActual;
        }
        else {
            staticVars.cambiarVelocidad = false;

            if(!cameraShake.Shaking) {
                // Shake strength grows from type 1 to type 5. Type 6 (grass) shakes hardest and is
                // turned into type 7.
                switch(staticVars.tipoChoque) {
                    case 1:
                        cameraShake.DoShake(0.06f);
                    break;
                    case 2:
                        cameraShake.DoShake(0.2f);
                    break;
                    case 3:
                        cameraShake.DoShake(0.3f);
                    break;           
                    case 4:             
                        cameraShake.DoShake(0.45f); 
                    break;          
                    case 5:             
                        cameraShake.DoShake(0.45f); 
                    break;
                    case 6:
                        cameraShake.DoShake(0.5f);
                        staticVars.carControlClase = this;
                        staticVars.tipoChoque = 7; //para el choque contra la Grass y escape de velocidad
                    break;
                }
            }
            else if(staticVars.tipoChoque == 6) {
                // A shake already running is kept, but grass still turns into type 7.
                staticVars.tipoChoque = 7;
            }
            
            velActual = staticVars.velocidadAuto;

            // Any type below 6, including 0, starts the sideways bounce in interpolaChoque. Grass
            // types do not.
            if(staticVars.tipoChoque < 6) {
                enChoqueBorde = true;
                staticVars.enChoque = true;
            }

            if(enDerrape) {
                enDerrape = false;
                tiempoFinDerrape = Time.time;
                staticVars.enDerrape = false;
                soundManager.StopSkid();
            }
        }

        // A hard stop zeroes the speed. With winFlag set it also sets ganaste, which turns frenada
        // to -1 from the next frame. That keeps the speed clamped at zero until the win branch at
        // the end of Update disables the car.
        if(staticVars.autoFrenoEnSeco) {
            velActual = 0;
            
            if(staticVars.winFlag) {
                ganaste = true;
		    }
        }

        // During a bounce, and for grass types 6 and above, no speed is integrated. Only the
        // overrides above set velActual then.
        if (enChoqueBorde == true)
        {
            interpolaChoque();
        }
        else if (staticVars.tipoChoque < 6)
        { //choque con auto, plumon, letrero, grass y deslizamiento

            float tempAngleEnDerrape = Mathf.Abs(90f - car.transform.localRotation.eulerAngles.y);

            // The drift speed cap falls in a straight line from maxVel at a body yaw of 90 to
            // maxDerrapeVel at 39 degrees off. For example, at 19.5 degrees off it gives 35 + (55
            // - 27.5) = 62.5.
            float velMaxDerrape = maxDerrapeVel + (maxVel - maxDerrapeVel - (maxVel - maxDerrapeVel) * tempAngleEnDerrape / (anguloDobladaCar + extraDobladaDerrape));

            // A drift without braking above the cap sheds 0.35 * 50 = 17.5 speed per second,
            // whatever the acceleration.
            if (enDerrape == true && frenado == false && velActual > velMaxDerrape)
            {
                velActual -= desaceleracionFrenadoDerrape * staticVars.deltaTime * 50;
                staticVars.velocidadAuto = velActual;
            }
            else
            {
                if (!staticVars.pcVersion)
                {
                    // On touch devices the car always accelerates. For example, at 60 fps with
                    // aceleration 0.05 it gains 0.05 per frame, or 3 per second. While braking,
                    // frenada = -3 makes this a loss.
                    velActual += aceleration * staticVars.deltaTime * 60 * frenada;
                }
                else
                {
                    if (frenado == false)
                    {
                        if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.X))
                        {
                            velActual += aceleration * staticVars.deltaTime * 60 * frenada;
                        }
                        else {
                            // With no throttle on PC, the car coasts down at the same rate it
                            // would accelerate.
                            if (velActual > 0)
                            {
                                velActual -= aceleration * staticVars.deltaTime * 60 * frenada;
                            }
                            else {
                                velActual = 0;
                            }
                        }
                    }
                    else {
                        // While braking on PC, frenada is negative, so adding here removes three
                        // times the acceleration until the car reaches zero.
                        if (velActual > 0) {
                            velActual += aceleration * staticVars.deltaTime * 60 * frenada;
                        }
                        else {
                            velActual = 0;
                        }
                    }
                }

				// Bands are thirds of maxVel. With the defaults, speeds above 60 use 0.1, speeds
				// from 30 to 60 use 0.007 and speeds below 30 use 0.05.
				if(velActual > maxVel * 2 / 3) {
					aceleration = acelerationMax;
				}
				else if(velActual > maxVel / 3) {
					aceleration = acelerationMid;
				}
				else  {
					aceleration = acelerationMin;
				}
                staticVars.velocidadAuto = velActual;
            }

            if (velActual > maxVel)
            {
                velActual = maxVel;
                staticVars.velocidadAuto = velActual;
            }
            else if (velActual < 0)
            {
                velActual = 0;
                staticVars.velocidadAuto = velActual;
            }
        }

        if (staticVars.inicioCarrera == true)
        {
            velActual = staticVars.velocidadAuto = 0f;
        }

	   // Moves the car forward at velActual / 1.3 units per second. At 90 that is about 69.
	   transform.Translate(0, 0f, velActual * staticVars.deltaTime / 1.3f);

        // Pulls the camera rig 60% of the remaining distance toward the car each frame.
        if (staticVars.enInicio == true || staticVars.persecucionFlag >= staticVars.conduccionVal) {
            cameraAmbiente.transform.position = Vector3.Lerp(cameraAmbiente.transform.position, transform.position, 0.6f);
        }
        if (staticVars.persecucionFlag >= staticVars.conduccionVal) {
            Quaternion objetivoAng = Quaternion.Euler(cameraAmbiente.transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, cameraAmbiente.transform.rotation.eulerAngles.z);
            cameraAmbiente.transform.rotation = Quaternion.Slerp(cameraAmbiente.transform.rotation, objetivoAng, Time.deltaTime * 6f);
        }

        // Spins each wheel by velActual / 3 degrees per frame.
        ruedaTrasera.transform.Rotate(velActual / 3f, 0f, 0f);
        wheelFL.transform.Rotate(velActual / 3f, 0f, 0f);
        wheelFR.transform.Rotate(velActual / 3f, 0f, 0f);

        #region PRESSINGKEYS
        // Touch phases are 1 for pressed, 2 for held, 3 for released and 0 for idle. A press moves
        // phase 1 to 2, queues 20 degrees of steer and 4 of roll, and starts a drift.
        if (!movingLeft) {
            if (staticVars.persecucionFlag >= staticVars.conduccionVal) { 
				if(Input.GetKeyDown(KeyCode.LeftArrow) || staticVars.touchIzq == 1) {
					staticVars.touchIzq = 2;
                    anguloRuedaActual -= anguloDobladaRueda;
                    anguloLevantadaCarActual += anguloLevantadaCar;
                    movingLeft = true;
                    enDerrape = true;
                    staticVars.enDerrape = true;
                }
            }
        }

        if (!movingRight) {
            if (staticVars.persecucionFlag >= staticVars.conduccionVal) {
				if (Input.GetKeyDown(KeyCode.RightArrow) || staticVars.touchDer == 1) {
					staticVars.touchDer = 2;
                    anguloRuedaActual += anguloDobladaRueda;
                    anguloLevantadaCarActual -= anguloLevantadaCar;
                    movingRight = true;
                    enDerrape = true;
                    staticVars.enDerrape = true;
                }
            }
        }

       // A brake press sets frenada to -3 and queues a pitch of 3 degrees. restAngle lets the
       // pitch relax once the car stops.
       if (!frenado) {
           if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.Z) || (staticVars.touchFrenoDer == 1) || (staticVars.touchFrenoIzq == 1)) {
				staticVars.touchFrenoIzq = 2;
				staticVars.touchFrenoDer = 2;
                frenada = -velFrenada;
                LevantadaActual += anguloLevantadaAcelerar;
                restAngle = true;
                frenado = true;
            }
        }
        #endregion

        #region LEFTSLIDEKEYS
        // A release queues the opposite angles, so the pending steer and roll from one press and
        // release add up to zero.
        if (movingLeft) {
		if (Input.GetKeyUp(KeyCode.LeftArrow) || staticVars.touchIzq == 3) {
			staticVars.touchIzq = 0;
                anguloRuedaActual += anguloDobladaRueda;
                anguloLevantadaCarActual -= anguloLevantadaCar;
                movingLeft = false;
            }
        }
        #endregion

        #region RIGHTSLIDEKEYS
        if (movingRight) {
            if (Input.GetKeyUp(KeyCode.RightArrow) || staticVars.touchDer == 3) {
				staticVars.touchDer = 0;
                anguloRuedaActual -= anguloDobladaRueda;
                anguloLevantadaCarActual += anguloLevantadaCar;
                movingRight = false;
            }
        }
        #endregion

        #region FRENADOKEYS
       if (frenado) {
           if (Input.GetKeyUp(KeyCode.Space) || Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.Z) || (staticVars.touchFrenoDer == 3) || (staticVars.touchFrenoIzq == 3)) {
				staticVars.touchFrenoDer = 0;
				staticVars.touchFrenoIzq = 0;
                frenada = 1f;
                LevantadaActual -= anguloLevantadaAcelerar;
                restAngle = false;
                frenado = false;
                // This keeps the pitch balanced. A press adds +3 and stopping adds -1.5, so the
                // release adds -3 and then +1.5, for a net of 0.
                if (velActual == 0)
                    LevantadaActual += anguloLevantadaAcelerar / 2;
            }
        }
        #endregion
        
        // When braking has brought the car to zero, half of the brake pitch is handed back once.
        if(velActual == 0 && restAngle) {
            restAngle = false;
            LevantadaActual -= anguloLevantadaAcelerar / 2;
        }

        if (movingLeft) {
            moveCarLeft();
        }

        if (movingRight) {
            moveCarRight();
        }

        // A drift ends when the body yaw is within 0.5 degrees of 90 and either no single
        // direction is held or the speed is below 5.
        if (enDerrape) {
            if (car.transform.localRotation.eulerAngles.y > 89.5f) {
                if (car.transform.localRotation.eulerAngles.y < 90.5f) {
                    if (((!movingLeft && !movingRight) || (movingLeft && movingRight)) || (velActual < 5)) {
                        enDerrape = false;
                        tiempoFinDerrape = Time.time;
                        staticVars.enDerrape = false;
                        soundManager.StopSkid();
                    }
                }
            }
        }

        tweenCar();
	
		// A negative speed disables control as a loss. A win at zero speed fades the engine out
		// and removes the physics components before disabling.
		if(velActual < 0) { //hasta la zona negativa de derrape
			Debug.Log("PERDISTE REAL");
    		staticVars.showWorldMap = false;
			this.enabled = false;
		}
		else if(velActual == 0 && ganaste) {
			Debug.Log("GANASTE");
			
			soundManager.StopEngine();
			Destroy(GetComponent<ConstantForce>());
			Destroy(GetComponent<Rigidbody>());
			
			this.enabled = false;
		}
    }

    /// <summary>
    /// The turn rate is in degrees per second. For example, at speed 45 and aceleration 0.05 it is
    /// (-0.0089 * 44.95 + 1.2) * 60, about 48.
    /// </summary>
    void moveCarLeft() {
        if (staticVars.inicioCarrera == true) {
            return;
        }

        if (staticVars.sinGiro == 0) {
            float velGiro = 0f;
            if (velActual > aceleration) {
                velGiro = (pendienteDoblada * (velActual - aceleration) + maxDobladaNormal) * 60;
            }

            if (enDerrape == false) {
                transform.Rotate(0, -velGiro * staticVars.deltaTime, 0);
            }
            else {
                // At the full left lean of 51 degrees, the drift multiplier is 1 + 2.5 * 39 / 52,
                // about 2.9.
                float multiY = 1f + (multiDerrape * ((90f - car.transform.localRotation.eulerAngles.y) / 52f)); //es 52 porque between 90 y 38
                transform.Rotate(0, -velGiro * multiY * staticVars.deltaTime, 0);
            }
        }
        else if (staticVars.sinGiro == 2) { //izquierda
            corregirGiro = 2;
        }
    }

    void moveCarRight() {
        if (staticVars.inicioCarrera == true) {
            return;
        }

        if (staticVars.sinGiro == 0) {
            float velGiro = 0f;
            if (velActual > aceleration) {
                velGiro = (pendienteDoblada * (velActual - aceleration) + maxDobladaNormal) * 60;
            }

            if (enDerrape == false) {
                transform.Rotate(0, velGiro * staticVars.deltaTime, 0);
            }
            else {
                // At the full right lean of 129 degrees the multiplier is 1 + 2.5 * 39 / 52, about
                // 2.9, as on the left.
                float multiY = 1f + (multiDerrape * ((car.transform.localRotation.eulerAngles.y - 90f) / 52f));
                transform.Rotate(0, velGiro * multiY * staticVars.deltaTime, 0);
            }
        }
        else if (staticVars.sinGiro == 1) { //derecha
            // When sinGiro is 1, a right request queues a one-frame turn to the left instead of
            // turning.
            corregirGiro = 1;
        }
    }

    /// <summary>
    /// Eases the visuals toward their targets each frame with fixed steps. totalMov is 20 degrees
    /// per second, or about 0.33 at 60 fps. multVelX also scales with speed, reaching 20 degrees
    /// per second at speed 50.
    /// </summary>
    void tweenCar() {
        float totalMov = staticVars.deltaTime * 20;

        float multVelX = (staticVars.deltaTime * 20f * velActual / 50f);
        
        // Camera z follows body yaw in a straight line. Values on the far side of the start are
        // mirrored, so both leans pull the camera the same way. With a start z of -5, a yaw of 129
        // gives -5.78, and a yaw of 51 gives -4.22, which is mirrored to -5.78.
        float lejania = pendienteLejaniaCamara * (car.transform.localRotation.eulerAngles.y - angleCarInicial) + lejaniaCameraInicial;

        if (lejania > lejaniaCameraInicial) {
            lejania = lejaniaCameraInicial * 2f - lejania;
        }
        
        lejaniaCamera.transform.localPosition = new Vector3(
            lejaniaCamera.transform.localPosition.x,
            lejaniaCamera.transform.localPosition.y,
            lejania
        );

        if (staticVars.inicioCarrera == false)
        {
           if (enChoqueBorde == false) {
                //calculo del angulo donde queda el carro cuando gira
                float smoothAngleYCar = 2.4f;

                //SI ESTA EN A ZONA LIMITE: EL CAMBIO DE ANGULO SE REALIZA MUCHO MAS LENTO.
                float targetCarAngle = 90;
                if (movingLeft && !movingRight) {
                    targetCarAngle = 90 - anguloDobladaCar - extraDobladaDerrape;
                    //spot pa mas lento si esta llegando por debajo de los 90 grados
                    if (car.transform.localRotation.eulerAngles.y < 90) {
                        smoothAngleYCar = 1.2f;
                    }
                }
                else if (!movingLeft && movingRight) {
                    targetCarAngle = 90 + anguloDobladaCar + extraDobladaDerrape;
                    //spot pa mas lento si esta llegando por arriba de los 90 grados
                     if (car.transform.localRotation.eulerAngles.y > 90) {
                        smoothAngleYCar = 1.2f;
                    }
                }

                // Within one step of the target, the yaw snaps to it exactly, so it does not
                // overshoot back and forth.
                if (car.transform.localRotation.eulerAngles.y > targetCarAngle + (multVelX * smoothAngleYCar)) {
                    car.transform.Rotate(0, -multVelX * smoothAngleYCar, 0);
                }
                else if (car.transform.localRotation.eulerAngles.y < targetCarAngle - (multVelX * smoothAngleYCar)) {
                    car.transform.Rotate(0, multVelX * smoothAngleYCar, 0);
                }
                else {
                    car.transform.localRotation = Quaternion.Euler(0, targetCarAngle, 0);
                }
            }

            // Roll is drained by one speed-scaled step per frame. At zero speed it stays queued,
            // and any remainder smaller than a step is left in place.
            if (anguloLevantadaCarActual >= multVelX) {
                carroseria.transform.Rotate(0, 0, multVelX);
                anguloLevantadaCarActual -= multVelX;
            }
            else if (anguloLevantadaCarActual <= -multVelX) {
                carroseria.transform.Rotate(0, 0, -multVelX);
                anguloLevantadaCarActual += multVelX;
            }

            if (LevantadaActual >= totalMov / 3) {
                carroseria.transform.Rotate(totalMov / 3, 0, 0);
                LevantadaActual -= totalMov / 3;
            }
            else if (LevantadaActual <= -totalMov / 3) {
                carroseria.transform.Rotate(-totalMov / 3, 0, 0);
                LevantadaActual += totalMov / 3;
            }
            
            // Camera roll targets up to 5 degrees at maxVel, scaled by speed and opposite to the
            // steering side.
            if (movingLeft && !movingRight) {
                AnguloCameraActual = anguloDobladaCamera * velActual / maxVel;
            }
            else if (!movingLeft && movingRight) {
                AnguloCameraActual = -anguloDobladaCamera * velActual / maxVel;
            }
            else {
                AnguloCameraActual = 0f;
            }

            // Adding 250 and wrapping maps targets from -5 to 5 and camera angles near 0 or 360
            // onto one continuous range from 245 to 255, so the comparison does not cross 0/360.
            // The camera then moves half a step per frame toward the target.
            float tempRotZ = lejaniaCamera.transform.rotation.eulerAngles.z;
            AnguloCameraActual = AnguloCameraActual + 250;
            AnguloCameraActual = AnguloCameraActual % 360f;

            tempRotZ = tempRotZ + 250;
            tempRotZ = tempRotZ % 360f;

            if (AnguloCameraActual > tempRotZ + (totalMov / 2)) {
                lejaniaCamera.transform.Rotate(0, 0, totalMov / 2);
            }
            else if (AnguloCameraActual < tempRotZ - (totalMov / 2)) {
                lejaniaCamera.transform.Rotate(0, 0, -totalMov / 2);
            }
        }
        
        // Steer is drained at four times totalMov, or 80 degrees per second. Unlike the body, this
        // also runs during race start.
        if (anguloRuedaActual >= totalMov * 4) {
            ruedaDelanteLeft.transform.Rotate(0, 0, totalMov * 4);
            ruedaDelanteRight.transform.Rotate(0, 0, totalMov * 4);
            anguloRuedaActual -= totalMov * 4;
        }
        else if (anguloRuedaActual <= -totalMov * 4) {
            ruedaDelanteLeft.transform.Rotate(0, 0, -totalMov * 4);
            ruedaDelanteRight.transform.Rotate(0, 0, -totalMov * 4);
            anguloRuedaActual += totalMov * 4;
        }
    }
}
