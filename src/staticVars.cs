/*
 * Holds race state shared as static fields by the car controller and the sound manager: the frame
 * time, speed, crash signals, touch phases, camera mode and progress. RestartVars resets only the
 * per-race subset. Level, player, track lengths, tipoChoque, sinGiro and the touch phases keep
 * their values.
 */
using UnityEngine;

public static partial class staticVars {

	public static CarControl carControlClase;

	/// <summary>
	/// Track lengths, indexed by level minus one. Each entry is about 1.6 to 2 times the one
	/// before.
	/// </summary>
	public static float[] largoPistas = new float[] {
		627, //0
		1024, //1
		1995, //2
		3868, //3
		7496, //4
		14501, //5
		27240, //6
		49977 //7
	};

	public static int currentLevel = 1;
	public static int currentPlayer = 0;
	public static bool replay = false;
	public static float[] jugadores = new float[] { 0, 0, 0 }; //el [0] es el jugador actual.. el porcentaje en el [1] //el [2] el id del ultimo replay
	public static bool pcVersion = false;

	/// <summary>
	/// x is the sideways bounce still to apply, and y is the yaw still to apply. Both are drained
	/// by CarControl.interpolaChoque.
	/// </summary>
	public static Vector3 velVector;
	public static Transform carReal;
	/// <summary>
	/// Written once per frame by CarControl.Update from Time.smoothDeltaTime.
	/// </summary>
	public static float deltaTime;
	public static float velocidadAuto;
	public static float maxVel = 90f;

	public static float distBaseEneMalo;
	public static float distBaseEneMalo2;
	public static float distBaseEneMedio;
	public static float distBaseEneBueno;
	public static float distToprogress = 30;

	public static float porcentajeActual = 0;
	public static float porcentajeMenosVelGrid = 0;
	public static float porcentajeMeta = 99999;
	public static float porcentajeTotal = 0;
	public static float pos0 = 99999;
	
	public static float limitePerdio = 0;
	public static float limiteEnergias = 100;

	public static float accDiferencia = 0;
	public static float tiempoTolerancia = 0;
	public static float porcentajeRival = 0;

	public static float velChoqueBorde = 4f;
	public static float velMaxChoqueRival = 8f;
	public static float velMaxtemblor = 4f;

	public static bool enChoque = false;
	public static bool inicioCarrera = false;
	public static bool bajarVelocidad;
	public static bool cambiarVelocidad;
	public static bool colisionReceived;
	/// <summary>
	/// Values 1 to 5 are crash strengths, 6 is grass and 7 is the grass speed override that 6 turns
	/// into.
	/// </summary>
	public static int tipoChoque;

	public static bool enRecorrido = true;
	public static bool enInicio = false;
	public static int movChoque = 0;
	public static bool simHorizontalMov = false;

	public static bool autoFrenoEnSeco = false;

	public static bool winFlag = false;

	public static int cantSpriteSets = 0;

	/// <summary>
	/// -1 before the pan, 0 while panning to the rival, 1 once the pan returns and 2 after
	/// finPaneo.
	/// </summary>
	public static int persecucionFlag = -1;

	public static int resultadoFlag = 0;

	public static int malusGrass = 5;
	public static bool enDerrape = false;
	public static int sinGiro = 0;

	/// <summary>
	/// These use the same four phases as the brake fields below.
	/// </summary>
	public static int touchIzq = 0;
	public static int touchDer = 0;
	//solo 3 valores... 1.empezando, 2.medio, 3.termino
	public static int touchFrenoIzq = 0;
	public static int touchFrenoDer = 0;

	static void OnGUI () {
	}

	public static void RestartVars() {
		velVector = new Vector3();
		velocidadAuto = 0f;
		enChoque = false;
		inicioCarrera = false;
		enRecorrido = true;
		enInicio = false;
		autoFrenoEnSeco = false;
		winFlag = false;
		colisionReceived = false;
		enDerrape = false;
		porcentajeActual = 0;
		bajarVelocidad = false;
		cambiarVelocidad = false;

		porcentajeRival = 0;
		accDiferencia = 0;
		tiempoTolerancia = 0;
		persecucionFlag = -1;
	}
	
}
