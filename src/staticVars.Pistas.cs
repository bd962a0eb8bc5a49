/*
 * Holds shared static state for a car racing game and builds the driving path for the selected
 * track. The state covers speed limits, collision and drift flags, touch counters, score and star
 * tallies, car and control choices, and 20-slot arrays of per-opponent values. iniciaVars puts the
 * per-race values back to fixed defaults and reallocates the opponent arrays. inicializaPista
 * reads currentLevel and runs one of six builders; each fills the shared pista01p array with
 * hard-coded points, remaps every point's axes in place, and wraps the result in a GoSpline stored
 * in path. The builders for levels 2, 4 and 6 load the points of levels 1, 3 and 5 in reverse
 * index order, and path changes only when inicializaPista runs with a level from 1 to 6.
 */
using System.Collections.Generic;
using System.Timers;
using UnityEngine;
using UnityEngine.UI;


public static partial class staticVars
{
    //FromGame used to retrieve to info from game when loading from shorcut sceen
    public static bool FromGame = false;
    /// <summary>
    /// iniciaVars sets this to 220 and velMax to 75 on every call, so a value changed during a race
    /// lasts only until the next reset. The two limits are stored separately and nothing here
    /// derives one from the other.
    /// </summary>
    public static int velRealMax;
    public static int velMax;
    /// <summary>
    /// Side marker that iniciaVars clears on each reset, together with the collision and drift
    /// fields further down.
    /// </summary>
    public static string lado;
	/// <summary>
	/// Integer collision state that iniciaVars sets to 0. It is kept apart from the bool enChoque,
	/// which iniciaVars clears in the same reset.
	/// </summary>
	public static int enChoqueAuto;
    /// <summary>
    /// Working node array used by all six track builders. Each builder allocates a new array of its
    /// own length (234, 209 or 348), fills it, remaps its axes in place and passes it to GoSpline.
    /// After a build it holds the remapped points of the most recently built track, whatever its
    /// level number.
    /// </summary>
    public static Vector3[] pista01p;
    /// <summary>
    /// Spline for the current track. It is replaced each time inicializaPista runs with
    /// currentLevel from 1 to 6. For any other level it keeps the last built track, or stays null
    /// if no track has been built yet.
    /// </summary>
    public static GoSpline path;
    /// <summary>
    /// iniciaVars sets both this and distanciaFin to 0. They are plain floats with no link to path,
    /// so rebuilding the spline does not update them.
    /// </summary>
    public static float distanciaIni;
    public static float distanciaFin;
	/// <summary>
	/// iniciaVars resets this flag to false, so a value set during one race does not carry into the
	/// next.
	/// </summary>
	public static bool detenerColiderLimite;
	public static AudioListener audioGame;
	/// <summary>
	/// Float running score. iniciaVars sets it to 0; configScore works on its string form, which
	/// pads up to 8 characters.
	/// </summary>
	public static float score;
	/// <summary>
	/// Not touched by iniciaVars, so a value kept here survives a reset.
	/// </summary>
	public static float tiempoTotalPista;

	//Google Play Variables
	public static bool[] passMCBool;
	/// <summary>
	/// Index into passMCBool, starting at 0. passMCBool is declared with no array, so it stays null
	/// until something assigns one, and indexing it before then throws a NullReferenceException.
	/// </summary>
	public static int indexPassMC = 0;

	//Carar seleccion
	public static string tipoVelocidad;
	/// <summary>
	/// Selected control scheme. tipoControlesTotales below holds 2, the count this value is kept in
	/// step with.
	/// </summary>
	public static int tipoControl;
	/// <summary>
	/// Float coin balance. iniciaVars does not reset it, so it keeps its value across races.
	/// </summary>
	public static float coins ;
	public static int numPlays;
	/// <summary>
	/// Car count. It sits separate from numAutos (6) and from the 20-slot opponent arrays, and
	/// nothing here ties them together.
	/// </summary>
	public static int totalAutos;
	//Array for loading of Cars and selection
	//First number is Car price, 2nd number is Gasoline for speed, 3rd is reset amount, 4th is traction amount, 5th is power amount, 6th is brake;
	public static int[,] autosPrefsParams;
	/// <summary>
	/// Starts at full scale 1f. iniciaVars does not reset it.
	/// </summary>
	public static float volume = 1f;
	public static bool enOptions = false;

	//Array for information of loading scores of players per Level on menu and scoring after race
	public static int[] scoreLevels;
	/// <summary>
	/// Like scoreLevels just above, declared with no array, so it is null until assigned.
	/// configStars pads the string form of a star count to three characters.
	/// </summary>
	public static int[] starsLevels;
	public static string tipoShare;
	/// <summary>
	/// Private dictionary that is declared but never allocated here, so it starts null.
	/// </summary>
	private static Dictionary<string, object> parameters;
	/// <summary>
	/// Spare star counter, separate from starsLevels and not reset by iniciaVars.
	/// </summary>
	public static int starsAux;
	public static string gameName = "Rally_Car_Drift_Racing_3D";

	/// <summary>
	/// Holds a reference to the CarControl instance. It starts null and nothing here assigns it.
	/// </summary>
	public static CarControl carControl ;
    /// <summary>
    /// Holds the number of control schemes, 2. Nothing here changes it.
    /// </summary>
    public static int tipoControlesTotales = 2;    
    /// <summary>
    /// Mute flag, false by default. iniciaVars does not change it.
    /// </summary>
    public static bool sinSonido = false;
	
    /// <summary>
    /// Menu phase counter. It starts at 1, so phase 1 applies before anything else sets it.
    /// </summary>
    public static int faseMenu = 1;
    public static GameObject nitro;
    /// <summary>
    /// Starts at 1, not 0, so code that treats it as a zero-based index into a car table would skip
    /// the first entry.
    /// </summary>
    public  static int carSelected = 1;

    /// <summary>
    /// World map display flag, false by default. iniciaVars does not reset it.
    /// </summary>
    public static bool showWorldMap = false;

    //Array for loading the multiplayer values
	public static float[] porcentajeAutos = new float[20];
	/// <summary>
	/// Opponent slot index. iniciaVars sets it back to 0 whenever it reallocates the opponent
	/// arrays.
	/// </summary>
	public static int idAuto = 0;
	/// <summary>
	/// This array and porcentajeAutos, speedAutos and muerteAutos each hold 20 slots indexed by
	/// opponent. Valid indexes run from 0 to 19, and index 20 or above throws an
	/// IndexOutOfRangeException. iniciaVars replaces all four with fresh arrays of the same length.
	/// </summary>
	public static float[] carrilAutos = new float[20];
	public static float[] speedAutos = new float[20];
	public static bool[] muerteAutos = new bool[20];
    /// <summary>
    /// Track scale factor with no initializer, so it stays 0 until set. Any division by it before
    /// assignment gives infinity or NaN rather than throwing.
    /// </summary>
    public static float factorPista ;
	
	/// <summary>
	/// Race position with no initializer, so it is 0 until set.
	/// </summary>
	public static int posCar ;

    /// <summary>
    /// Number of tracks, 6. iniciaVars sizes largoPistas as totalTracks + 2 and then writes index
    /// 7, so this must stay at least 6 or that write throws. inicializaPista handles levels 1 to 6
    /// in a fixed switch that does not read this value.
    /// </summary>
    public static int totalTracks = 6 ;
    
    /// <summary>
    /// Tutorial shown flag. It starts false, and iniciaVars does not reset it, so once set it stays
    /// set for the session.
    /// </summary>
    public static bool tutorialMostrado = false;
	
	/// <summary>
	/// Fixed four-entry string array. Code indexing it must stay within indexes 0 to 3.
	/// </summary>
	public static string[] tipoBoton = {"Splash_title","lantavik_logo","moreGames_Button","Google_Button"};
	public static string gameNameLink = "rally_car_drift_racing_3d";
	public static int pasarAuto = 5243;
	public static int pasarAutoRival = 37127;
	/// <summary>
	/// Holds 6, the same as totalTracks, but the two are separate fields and changing one does not
	/// change the other.
	/// </summary>
	public static int numAutos = 6;
	/// <summary>
	/// Starts at 2, and iniciaVars sets it back to 2 on every reset.
	/// </summary>
	public static int conduccionVal = 2;
	/// <summary>
	/// iniciaVars clears this along with the opponent arrays, so each race starts with it false.
	/// </summary>
	public static bool noMasAutos = false;
	/// <summary>
	/// Menu loaded flag. iniciaVars does not touch it, so it stays true across races once set.
	/// </summary>
	public static bool menuCargado= false;
	/// <summary>
	/// iniciaVars sets it back to 0 early in each reset.
	/// </summary>
	public static int tipoRetorno = 0;



    /// <summary>
    /// Extension method, usable as array.SubArray(start, count), that returns a new array holding
    /// count elements starting at index. The copy is shallow: for reference types both arrays point
    /// to the same objects. For example, SubArray on {10,20,30,40,50} with index 1 and length 3
    /// returns {20,30,40}.
    /// </summary>
    public static T[] SubArray<T>(this T[] data, int index, int length)
    {
        // A length of 0 gives an empty array. A negative length throws an OverflowException here,
        // before any copying.
        T[] result = new T[length];
        // Array.Copy throws an ArgumentNullException when data is null, and an ArgumentException
        // when index + length runs past data.Length. For a 5-element array, index 3 with length 3
        // throws, because 3 + 3 > 5.
        System.Array.Copy(data, index, result, 0, length);
        return result;
    }


    /// <summary>
    /// Left-pads a numeric string with zeros to 8 characters. For lengths 1 to 8 this gives the
    /// same result as PadLeft(8, '0'). An empty string or one longer than 8 characters matches no
    /// case and comes back unchanged.
    /// </summary>
    public static string configScore(string score)
    {
        // Reading Length on a null argument throws a NullReferenceException. Nothing else here
        // checks for null.
        switch (score.Length)
        {
            // Trace: "7" has length 1, so seven zeros are added, giving "00000007". Each case
            // below adds one fewer zero, so the result always reaches 8 characters.
            case 1: score = "0000000" + score; break;
            case 2: score = "000000" + score; break;
            case 3: score = "00000" + score; break;
            // Trace: "1234" has length 4, so four zeros are added, giving "00001234".
            case 4: score = "0000" + score; break;
            case 5: score = "000" + score; break;
            case 6: score = "00" + score; break;
            case 7: score = "0" + score; break;
            // Already 8 characters, so the string is kept as is. Without a default, a 9-character
            // score also passes through untouched instead of being truncated.
            case 8: break;
        }
        // Returns the reassigned parameter. The caller's original string is not changed, because
        // strings are immutable and passed by value.
        return score;
    }

    /// <summary>
    /// Left-pads a star count string with zeros to 3 characters. Trace: "5" becomes "005" and "12"
    /// becomes "012". Strings of length 3 or 4 come back unchanged, as do empty strings and strings
    /// longer than 4, which match no case. Null throws on Length, as in configScore.
    /// </summary>
    public static string configStars(string stars)
    {
        switch (stars.Length)
        {
            case 1:
                stars = "00" + stars; break;
            case 2:
                stars = "0" + stars; break;
            // Lengths 3 and 4 share this empty branch, so a 4-character value stays 4 characters
            // rather than being cut to 3.
            case 3:
            case 4:
                break;
        }
        return stars;
    }

    /// <summary>
    /// Puts per-race globals back to fixed defaults: track lengths, opponent arrays, speed limits,
    /// collision and drift flags, touch counters and distances. It does not touch path or pista01p,
    /// and it does not reset coins, volume, menu flags, car selection or per-level scores, so those
    /// carry over between races. Each assignment stands alone, so their order does not matter.
    /// </summary>
    public static void iniciaVars()
	{

        //largoPistas = cantidad de tramos updateados.txt del video
        enInicio = false;
        // Sizes the array as totalTracks + 2, which is 8 with the default, so valid indexes are 0
        // to 7. Index 7 is written next without a bounds check, so this relies on totalTracks
        // being at least 6.
        largoPistas = new float[totalTracks+2];  //bajarlos en 1 posicion para que coincida con el largo y con las pistas default
        // Index 7 is filled before index 0. Order has no effect because every slot is written
        // once.
        largoPistas[7]= 6940;
		// Indexes 0–1, 2–3 and 4–5 hold equal values (4620, 4180 and 6960), while 6 repeats 4620
		// and 7 holds 6940.
		largoPistas[0]= 4620;
		largoPistas[1]= 4620;
		largoPistas[2]= 4180;
		largoPistas[3]= 4180;
		largoPistas[4]= 6960;
		largoPistas[5]= 6960;
		largoPistas[6]= 4620;
		// Sets tipoRetorno back to 0, as in its field initializer.
		tipoRetorno = 0;

        //miltiplayer
		winFlag = false;
		// inicioCarrera and winFlag both start each race false, so a new race does not begin as
		// already started or already won.
		inicioCarrera = false;
		// -1 is used rather than 0 as the reset value for persecucionFlag.
		persecucionFlag = -1;
		// Matches the field initializer of 2, so a reset and a fresh start agree.
		conduccionVal = 2;
		noMasAutos = false;
		// Clears autoFrenoEnSeco so the next race starts without it.
		autoFrenoEnSeco = false;
		// Allocates new zero-filled arrays rather than clearing the old ones. Any object still
		// holding a reference to a previous array keeps its old values and will not see this
		// reset. Each array keeps 20 slots, matching the field initializers.
		porcentajeAutos = new float[20];
		carrilAutos = new float[20];
		speedAutos = new float[20];
		// Gives every opponent slot a fresh false in muerteAutos.
		muerteAutos = new bool[20];
		// Back to slot 0 so indexing starts at the first entry of the fresh arrays.
		idAuto = 0;
		//fin multiplayer

		score = 0;
		// Collision and speed state start at zero, so the first frame of a race begins from rest
		// with no collision.
		enChoqueAuto = 0;
		velocidadAuto = 0;
		// Clears the speed-change request so a pending change from the last race is not applied.
		cambiarVelocidad = false;
		// Resets both speed limits each race. Any temporary change to velMax is lost here, since
		// it goes back to 75.
		velRealMax = 220;
		velMax = 75;//maxima del juego 125
		// Sets each component of velVector separately to 0, so all three axes start at zero.
		velVector.x = 0;
		velVector.y = 0;
		velVector.z = 0;
		lado = "";
		// Clears the edge-collision speed, the no-turn counter and the drift and collision flags.
		velChoqueBorde = 0;
		sinGiro = 0;
		enDerrape = false;
		enChoque = false;
		// Drops the car reference. Code that reads carReal before a new one is assigned will get
		// null.
		carReal = null;
		// Zeroes all four touch counters, left and right steering and left and right braking, so
		// no input carries over.
		touchIzq = 0;
		touchDer = 0;
		touchFrenoIzq = 0;
		touchFrenoDer = 0;

		// Both distance markers start at 0 for the new race.
		distanciaIni = 0;
		distanciaFin = 0;
		detenerColiderLimite = false;
		// Progress goes back to 0, and tipoChoque returns to its zero state on the next line.
		porcentajeActual = 0;
		tipoChoque = 0; //chocando con pared es 0
	}
	//INICIA EL PATH DE RUEDAS 
    public static void inicializaPista()
	{
        // Logs the level, then picks the builder. currentLevel values outside 1 to 6 match no
        // case, so pista01p and path keep whatever the last build left, or stay null if nothing
        // was built.
        Debug.Log("asdasd" + currentLevel) ;
        // Odd and even levels come in pairs: 2 reverses 1, 4 reverses 3 and 6 reverses 5. Each
        // pair shares one set of points, read in opposite index order.
        switch (currentLevel)
		{
		// Level 1 builds the 234-node course forward.
		case 1:
            iniciaPista01();
			break;
		// Level 2 uses the level 1 points in reverse index order.
		case 2:
			iniciaPista02();
			break;
		// Level 3 builds the 209-node course forward.
		case 3:
            iniciaPista03();
			break;
		// Level 4 uses the level 3 points in reverse index order.
		case 4:
			iniciaPista04();
			break;
		// Level 5 builds the 348-node course forward.
		case 5:
            iniciaPista05();
			break;
		// Level 6 uses the level 5 points in reverse index order.
		case 6:
            iniciaPista06();
			break;    
		}
	}
    //INICIALIZO LAS 7 CLASES PARA LAS 7 PISTAS. INVIERTO TODOS LOS PUNTOS Y EL SPLINE
    private static void iniciaPista01()
    {
        // Builds the level 1 path. It allocates a new 234-node array, fills it with fixed points,
        // remaps each point's axes in place, then constructs the spline. The log line is the only
        // output besides pista01p and path.
        Debug.Log("cuanto paso por aqui " + currentLevel);
        // 234 slots. Every index from 0 to 233 is assigned below, so no default-zero point reaches
        // the spline.
        pista01p = new Vector3[234];

        // Consecutive points are about 20 units apart. From index 0 to 1, dx is 9.19708 and dy is
        // 17.75988, so the distance is the square root of 84.59 + 315.41, which is 20. The axis
        // remap below keeps distances unchanged.
        pista01p[0] = new Vector3(454.06006f, 158.03989f, 0f);
        pista01p[1] = new Vector3(463.25714f, 175.79977f, 0f);
        pista01p[2] = new Vector3(472.45416f, 193.55972f, 0f);
        pista01p[3] = new Vector3(481.6513f, 211.31958f, 0f);
        pista01p[4] = new Vector3(490.8484f, 229.07944f, 0f);
        pista01p[5] = new Vector3(500.04553f, 246.83936f, 0f);
        pista01p[6] = new Vector3(509.2426f, 264.59924f, 0f);
        pista01p[7] = new Vector3(518.90576f, 282.10254f, 0f);
        pista01p[8] = new Vector3(530.32623f, 298.50906f, 0f);
        pista01p[9] = new Vector3(543.4595f, 313.57956f, 0f);
        pista01p[10] = new Vector3(558.1495f, 327.13705f, 0f);
        pista01p[11] = new Vector3(574.22186f, 339.0233f, 0f);
        pista01p[12] = new Vector3(591.48755f, 349.0981f, 0f);
        pista01p[13] = new Vector3(609.7442f, 357.24072f, 0f);
        pista01p[14] = new Vector3(628.77673f, 363.35376f, 0f);
        pista01p[15] = new Vector3(648.32666f, 367.55194f, 0f);
        pista01p[16] = new Vector3(667.9555f, 371.38745f, 0f);
        pista01p[17] = new Vector3(687.5842f, 375.22296f, 0f);
        pista01p[18] = new Vector3(707.213f, 379.0585f, 0f);
        pista01p[19] = new Vector3(726.8418f, 382.894f, 0f);
        pista01p[20] = new Vector3(746.4706f, 386.72952f, 0f);
        pista01p[21] = new Vector3(766.09937f, 390.56506f, 0f);
        pista01p[22] = new Vector3(785.72815f, 394.4005f, 0f);
        pista01p[23] = new Vector3(805.35693f, 398.23602f, 0f);
        pista01p[24] = new Vector3(824.9857f, 402.07153f, 0f);
        pista01p[25] = new Vector3(844.6145f, 405.9071f, 0f);
        pista01p[26] = new Vector3(864.2434f, 409.74255f, 0f);
        pista01p[27] = new Vector3(883.8722f, 413.57812f, 0f);
        pista01p[28] = new Vector3(903.57697f, 416.96167f, 0f);
        pista01p[29] = new Vector3(923.5408f, 417.8645f, 0f);
        pista01p[30] = new Vector3(943.4407f, 416.03107f, 0f);
        pista01p[31] = new Vector3(962.9033f, 411.49445f, 0f);
        pista01p[32] = new Vector3(981.56555f, 404.34656f, 0f);
        pista01p[33] = new Vector3(999.0795f, 394.72208f, 0f);
        pista01p[34] = new Vector3(1015.1122f, 382.79208f, 0f);
        pista01p[35] = new Vector3(1029.365f, 368.7839f, 0f);
        pista01p[36] = new Vector3(1041.9548f, 353.24756f, 0f);
        pista01p[37] = new Vector3(1054.3689f, 337.5666f, 0f);
        // Index 38 is the first point with a non-zero z (0.010559). Indexes 0 to 37 lie at z = 0,
        // and the loop below moves z into y, Unity's vertical axis.
        pista01p[38] = new Vector3(1066.8351f, 321.92767f, 0.010559f);
        pista01p[39] = new Vector3(1080.6101f, 307.449f, 0.296967f);
        pista01p[40] = new Vector3(1096.0779f, 294.80957f, 0.973291f);
        pista01p[41] = new Vector3(1112.9873f, 284.2067f, 2.027803f);
        pista01p[42] = new Vector3(1131.0684f, 275.80795f, 3.443496f);
        pista01p[43] = new Vector3(1150.0327f, 269.7463f, 5.197683f);
        pista01p[44] = new Vector3(1169.5785f, 266.11877f, 7.262499f);
        pista01p[45] = new Vector3(1189.3951f, 264.9903f, 9.60587f);
        pista01p[46] = new Vector3(1209.1687f, 266.35165f, 12.187975f);
        pista01p[47] = new Vector3(1228.8545f, 268.66757f, 14.852819f);
        pista01p[48] = new Vector3(1248.5404f, 270.9836f, 17.517672f);
        pista01p[49] = new Vector3(1268.2263f, 273.29953f, 20.182522f);
        pista01p[50] = new Vector3(1287.9122f, 275.61545f, 22.847363f);
        pista01p[51] = new Vector3(1307.5981f, 277.93146f, 25.512213f);
        pista01p[52] = new Vector3(1327.2913f, 280.19122f, 28.168545f);
        pista01p[53] = new Vector3(1347.1294f, 280.64316f, 30.540956f);
        pista01p[54] = new Vector3(1366.8982f, 278.4311f, 32.462185f);
        pista01p[55] = new Vector3(1386.2367f, 273.59912f, 33.897808f);
        pista01p[56] = new Vector3(1404.793f, 266.23685f, 34.821938f);
        pista01p[57] = new Vector3(1422.2316f, 256.48364f, 35.218937f);
        pista01p[58] = new Vector3(1438.2317f, 244.5102f, 35.08004f);
        pista01p[59] = new Vector3(1452.5011f, 230.53448f, 34.40767f);
        pista01p[60] = new Vector3(1464.8213f, 214.84018f, 33.22371f);
        pista01p[61] = new Vector3(1476.4557f, 198.62851f, 31.87426f);
        pista01p[62] = new Vector3(1488.09f, 182.41666f, 30.524794f);
        pista01p[63] = new Vector3(1499.7242f, 166.20493f, 29.175335f);
        pista01p[64] = new Vector3(1511.2493f, 149.91791f, 27.82546f);
        pista01p[65] = new Vector3(1519.8405f, 131.96121f, 26.484444f);
        pista01p[66] = new Vector3(1523.8668f, 112.46202f, 25.21798f);
        pista01p[67] = new Vector3(1523.1266f, 92.555115f, 24.098602f);
        pista01p[68] = new Vector3(1517.7004f, 73.376495f, 23.188812f);
        pista01p[69] = new Vector3(1507.8773f, 56.023163f, 22.541416f);
        pista01p[70] = new Vector3(1494.1833f, 41.518112f, 22.19648f);
        pista01p[71] = new Vector3(1477.6444f, 30.30925f, 22.143068f);
        pista01p[72] = new Vector3(1460.6588f, 19.750595f, 22.143066f);
        pista01p[73] = new Vector3(1444.1553f, 8.488823f, 22.225805f);
        pista01p[74] = new Vector3(1430.2047f, -5.780846f, 22.687647f);
        pista01p[75] = new Vector3(1419.5941f, -22.667732f, 23.536724f);
        pista01p[76] = new Vector3(1412.7784f, -41.392784f, 24.732088f);
        pista01p[77] = new Vector3(1410.0513f, -61.11207f, 26.219164f);
        pista01p[78] = new Vector3(1411.5514f, -80.94353f, 27.932293f);
        pista01p[79] = new Vector3(1417.239f, -99.98662f, 29.795134f);
        pista01p[80] = new Vector3(1426.5461f, -117.56332f, 31.707952f);
        pista01p[81] = new Vector3(1438.0939f, -133.77855f, 33.488472f);
        pista01p[82] = new Vector3(1451.627f, -148.39926f, 35.0798f);
        pista01p[83] = new Vector3(1466.9253f, -161.18692f, 36.45596f);
        pista01p[84] = new Vector3(1483.7358f, -171.93684f, 37.594963f);
        pista01p[85] = new Vector3(1501.7855f, -180.47392f, 38.478268f);
        pista01p[86] = new Vector3(1520.7816f, -186.65628f, 39.09115f);
        pista01p[87] = new Vector3(1540.4148f, -190.38219f, 39.423504f);
        // From index 88 to 100, z stays at 39.48633 while x grows by about 20 per step, a level
        // stretch after the climb.
        pista01p[88] = new Vector3(1560.3607f, -191.73587f, 39.48633f);
        pista01p[89] = new Vector3(1580.345f, -192.53525f, 39.48633f);
        pista01p[90] = new Vector3(1600.329f, -193.33463f, 39.48633f);
        pista01p[91] = new Vector3(1620.313f, -194.13399f, 39.486336f);
        pista01p[92] = new Vector3(1640.2971f, -194.93336f, 39.486332f);
        pista01p[93] = new Vector3(1660.281f, -195.73273f, 39.486332f);
        pista01p[94] = new Vector3(1680.2649f, -196.53209f, 39.48633f);
        pista01p[95] = new Vector3(1700.2491f, -197.33145f, 39.48633f);
        pista01p[96] = new Vector3(1720.233f, -198.13083f, 39.48633f);
        pista01p[97] = new Vector3(1740.217f, -198.93018f, 39.48633f);
        pista01p[98] = new Vector3(1760.201f, -199.72955f, 39.48633f);
        pista01p[99] = new Vector3(1780.185f, -200.52893f, 39.48633f);
        pista01p[100] = new Vector3(1800.169f, -201.32828f, 39.48633f);
        pista01p[101] = new Vector3(1819.9717f, -203.74533f, 39.594723f);
        pista01p[102] = new Vector3(1838.3488f, -211.44765f, 40.0595f);
        pista01p[103] = new Vector3(1853.8251f, -223.98569f, 40.854607f);
        pista01p[104] = new Vector3(1865.2292f, -240.30194f, 41.912605f);
        pista01p[105] = new Vector3(1871.6626f, -259.12744f, 43.15126f);
        pista01p[106] = new Vector3(1872.5358f, -278.99597f, 44.474335f);
        pista01p[107] = new Vector3(1868.2498f, -298.45624f, 45.783936f);
        pista01p[108] = new Vector3(1862.9985f, -317.71075f, 47.08239f);
        pista01p[109] = new Vector3(1857.7473f, -336.9654f, 48.38085f);
        pista01p[110] = new Vector3(1852.4961f, -356.2199f, 49.67931f);
        pista01p[111] = new Vector3(1847.2449f, -375.4746f, 50.977776f);
        pista01p[112] = new Vector3(1841.9937f, -394.72913f, 52.276226f);
        pista01p[113] = new Vector3(1836.7423f, -413.98364f, 53.574684f);
        pista01p[114] = new Vector3(1830.3824f, -432.8937f, 54.706055f);
        pista01p[115] = new Vector3(1821.3403f, -450.69867f, 55.406017f);
        // Index 116 has the highest z on this course, 55.656464. Its neighbours at 115 (55.406017)
        // and 117 (55.453148) are lower.
        pista01p[116] = new Vector3(1809.7941f, -467.0048f, 55.656464f);
        pista01p[117] = new Vector3(1796.0017f, -481.46124f, 55.453148f);
        pista01p[118] = new Vector3(1780.2646f, -493.75723f, 54.801056f);
        pista01p[119] = new Vector3(1762.9226f, -503.62357f, 53.71387f);
        pista01p[120] = new Vector3(1744.3491f, -510.83728f, 52.213974f);
        pista01p[121] = new Vector3(1724.9502f, -515.2457f, 50.334625f);
        pista01p[122] = new Vector3(1705.2888f, -518.28345f, 48.286747f);
        pista01p[123] = new Vector3(1685.6274f, -521.3214f, 46.238865f);
        pista01p[124] = new Vector3(1665.9657f, -524.35925f, 44.190964f);
        pista01p[125] = new Vector3(1646.304f, -527.39703f, 42.14306f);
        pista01p[126] = new Vector3(1626.6423f, -530.43494f, 40.095146f);
        pista01p[127] = new Vector3(1606.981f, -533.4728f, 38.047276f);
        pista01p[128] = new Vector3(1587.3192f, -536.5106f, 35.999367f);
        pista01p[129] = new Vector3(1567.6576f, -539.54846f, 33.951458f);
        pista01p[130] = new Vector3(1547.9961f, -542.5863f, 31.903578f);
        pista01p[131] = new Vector3(1528.3345f, -545.62415f, 29.855675f);
        pista01p[132] = new Vector3(1508.6727f, -548.662f, 27.807764f);
        pista01p[133] = new Vector3(1489.0111f, -551.6998f, 25.759861f);
        pista01p[134] = new Vector3(1469.3497f, -554.7377f, 23.711983f);
        pista01p[135] = new Vector3(1449.688f, -557.7755f, 21.664076f);
        pista01p[136] = new Vector3(1430.0266f, -560.8133f, 19.6162f);
        pista01p[137] = new Vector3(1410.365f, -563.8512f, 17.56829f);
        pista01p[138] = new Vector3(1390.7032f, -566.88904f, 15.520383f);
        pista01p[139] = new Vector3(1371.0419f, -569.9269f, 13.472504f);
        pista01p[140] = new Vector3(1351.3801f, -572.9647f, 11.424602f);
        pista01p[141] = new Vector3(1331.7185f, -576.00256f, 9.376696f);
        pista01p[142] = new Vector3(1311.8821f, -576.7103f, 7.65218f);
        pista01p[143] = new Vector3(1292.7584f, -571.2136f, 6.885102f);
        pista01p[144] = new Vector3(1276.2678f, -560.04834f, 7.154818f);
        pista01p[145] = new Vector3(1263.9958f, -544.41125f, 8.417528f);
        pista01p[146] = new Vector3(1257.2131f, -525.8113f, 10.558471f);
        pista01p[147] = new Vector3(1256.6902f, -506.1036f, 13.371769f);
        pista01p[148] = new Vector3(1260.0986f, -486.642f, 16.470873f);
        pista01p[149] = new Vector3(1263.5652f, -467.1908f, 19.57322f);
        pista01p[150] = new Vector3(1267.0317f, -447.7393f, 22.675604f);
        pista01p[151] = new Vector3(1270.4943f, -428.28714f, 25.777908f);
        pista01p[152] = new Vector3(1271.8557f, -408.60208f, 28.822498f);
        pista01p[153] = new Vector3(1269.1763f, -389.0236f, 31.672039f);
        pista01p[154] = new Vector3(1262.5728f, -370.3532f, 34.21017f);
        pista01p[155] = new Vector3(1252.3373f, -353.34277f, 36.33584f);
        pista01p[156] = new Vector3(1238.8859f, -338.67825f, 37.96348f);
        pista01p[157] = new Vector3(1222.7471f, -326.97162f, 39.02373f);
        pista01p[158] = new Vector3(1204.5765f, -318.71106f, 39.471584f);
        pista01p[159] = new Vector3(1185.4059f, -313.0153f, 39.48633f);
        pista01p[160] = new Vector3(1166.2078f, -307.40875f, 39.486332f);
        pista01p[161] = new Vector3(1147.0098f, -301.80225f, 39.48633f);
        pista01p[162] = new Vector3(1127.8116f, -296.19568f, 39.48633f);
        pista01p[163] = new Vector3(1108.6134f, -290.5891f, 39.48633f);
        pista01p[164] = new Vector3(1089.3892f, -285.0771f, 39.485233f);
        pista01p[165] = new Vector3(1069.6848f, -281.7746f, 39.458874f);
        pista01p[166] = new Vector3(1049.7064f, -281.62152f, 39.397785f);
        pista01p[167] = new Vector3(1029.9536f, -284.617f, 39.303555f);
        pista01p[168] = new Vector3(1010.916f, -290.6776f, 39.17861f);
        pista01p[169] = new Vector3(993.06616f, -299.6522f, 39.026066f);
        pista01p[170] = new Vector3(976.8526f, -311.3248f, 38.849648f);
        pista01p[171] = new Vector3(962.6847f, -325.40973f, 38.653717f);
        pista01p[172] = new Vector3(950.58484f, -341.32477f, 38.4446f);
        pista01p[173] = new Vector3(938.802f, -357.4841f, 38.233856f);
        pista01p[174] = new Vector3(927.0193f, -373.64316f, 38.023113f);
        pista01p[175] = new Vector3(915.2365f, -389.80246f, 37.812363f);
        pista01p[176] = new Vector3(903.45386f, -405.96155f, 37.601616f);
        pista01p[177] = new Vector3(891.671f, -422.12085f, 37.390873f);
        pista01p[178] = new Vector3(879.36017f, -437.87317f, 37.1869f);
        pista01p[179] = new Vector3(865.598f, -452.37335f, 37.00346f);
        pista01p[180] = new Vector3(850.4906f, -465.46582f, 36.842606f);
        pista01p[181] = new Vector3(834.1809f, -477.02747f, 36.70583f);
        pista01p[182] = new Vector3(816.825f, -486.94885f, 36.594437f);
        pista01p[183] = new Vector3(798.5868f, -495.1361f, 36.50947f);
        pista01p[184] = new Vector3(779.6383f, -501.51086f, 36.45177f);
        pista01p[185] = new Vector3(760.1595f, -506.0119f, 36.42187f);
        pista01p[186] = new Vector3(740.3557f, -508.78232f, 36.417366f);
        pista01p[187] = new Vector3(720.50775f, -511.2441f, 36.417362f);
        pista01p[188] = new Vector3(700.66003f, -513.7059f, 36.41737f);
        pista01p[189] = new Vector3(680.812f, -516.16766f, 36.41737f);
        pista01p[190] = new Vector3(660.9641f, -518.6294f, 36.417366f);
        pista01p[191] = new Vector3(641.1161f, -521.0911f, 36.417366f);
        pista01p[192] = new Vector3(621.26807f, -523.55286f, 36.417366f);
        pista01p[193] = new Vector3(601.3866f, -525.64844f, 36.379215f);
        pista01p[194] = new Vector3(581.51514f, -523.90735f, 35.946026f);
        pista01p[195] = new Vector3(562.6298f, -517.5321f, 35.0481f);
        pista01p[196] = new Vector3(545.7818f, -506.92258f, 33.740078f);
        pista01p[197] = new Vector3(531.891f, -492.6928f, 32.096943f);
        pista01p[198] = new Vector3(521.7489f, -475.61447f, 30.208298f);
        pista01p[199] = new Vector3(515.9625f, -456.62827f, 28.178783f);
        pista01p[200] = new Vector3(514.1016f, -436.8336f, 26.116146f);
        pista01p[201] = new Vector3(512.7138f, -416.98825f, 24.05434f);
        pista01p[202] = new Vector3(511.326f, -397.14343f, 21.992582f);
        pista01p[203] = new Vector3(509.93823f, -377.29837f, 19.930798f);
        pista01p[204] = new Vector3(508.55054f, -357.4533f, 17.869015f);
        pista01p[205] = new Vector3(507.16278f, -337.60852f, 15.807262f);
        pista01p[206] = new Vector3(505.77502f, -317.7637f, 13.745507f);
        pista01p[207] = new Vector3(504.38733f, -297.91864f, 11.683723f);
        pista01p[208] = new Vector3(502.99957f, -278.07355f, 9.62194f);
        pista01p[209] = new Vector3(501.43994f, -258.23523f, 7.629611f);
        pista01p[210] = new Vector3(499.33105f, -238.42624f, 5.86053f);
        pista01p[211] = new Vector3(496.6596f, -218.66592f, 4.322288f);
        pista01p[212] = new Vector3(493.4295f, -198.97275f, 3.015962f);
        pista01p[213] = new Vector3(489.64337f, -179.36443f, 1.942858f);
        pista01p[214] = new Vector3(485.30365f, -159.85965f, 1.104306f);
        pista01p[215] = new Vector3(480.41577f, -140.47652f, 0.500642f);
        pista01p[216] = new Vector3(474.9839f, -121.2325f, 0.132471f);
        pista01p[217] = new Vector3(469.0121f, -102.14604f, 0.000619f);
        // z returns to exactly 0 at index 218 (index 217 is 0.000619) and stays 0 through the end
        // of the array.
        pista01p[218] = new Vector3(462.74268f, -83.15413f, 0f);
        pista01p[219] = new Vector3(456.4718f, -64.16256f, 0f);
        pista01p[220] = new Vector3(450.20105f, -45.170982f, 0f);
        pista01p[221] = new Vector3(443.93036f, -26.179657f, 0f);
        pista01p[222] = new Vector3(437.68134f, -7.180748f, 0f);
        pista01p[223] = new Vector3(432.5954f, 12.154053f, 0f);
        pista01p[224] = new Vector3(429.36f, 31.882751f, 0f);
        pista01p[225] = new Vector3(428.00427f, 51.829254f, 0f);
        pista01p[226] = new Vector3(428.53973f, 71.81462f, 0f);
        pista01p[227] = new Vector3(430.96088f, 91.66002f, 0f);
        pista01p[228] = new Vector3(435.2464f, 111.18759f, 0f);
        pista01p[229] = new Vector3(441.35883f, 130.22287f, 0f);
        pista01p[230] = new Vector3(449.2444f, 148.59464f, 0f);
        // Indexes 231 to 233 repeat indexes 0 to 2 exactly. The course therefore ends by retracing
        // its first three points, and level 2's reversed array starts on that same overlap.
        pista01p[231] = new Vector3(454.06006f, 158.03989f, 0f);
        pista01p[232] = new Vector3(463.25714f, 175.79977f, 0f);
        pista01p[233] = new Vector3(472.45416f, 193.55972f, 0f);

        // temp keeps the old y while y is overwritten with z. Without it, z would receive the new
        // y instead of the old one.
        float temp = 0;
        // The remap must run over every point before the spline is built on the next lines, or the
        // spline would see the raw axes.
        for (int i = 0; i < pista01p.Length; i++)
        {
            // Maps (x, y, z) to (-x, z, -y). Index 0 (454.06006, 158.03989, 0) becomes
            // (-454.06006, 0, -158.03989). The map keeps distances, but its determinant is -1, so
            // the layout is mirrored: a clockwise loop seen from above becomes anticlockwise.
            pista01p[i].x = -pista01p[i].x;
            temp = pista01p[i].y;
            pista01p[i].y = pista01p[i].z;
            // Negating the old y means larger original y values end up further along negative z.
            pista01p[i].z = -temp;
        }

        // The spline is built from the already remapped array, and buildPath runs right after
        // construction, before anything can read path. Replacing path here drops the reference to
        // the previous track's spline.
        path = new GoSpline(pista01p, false);
        path.buildPath();
    }

    /// <summary>
    /// Builds the level 2 path: the same 234 points as level 1, stored in reverse so that entry i
    /// here equals entry 233 − i of level 1. The remap and spline steps match level 1.
    /// </summary>
    private static void iniciaPista02()
    {
        // Same 234 slots as level 1, which the reverse fill needs so that index 233 maps to level
        // 1's index 0.
        pista01p = new Vector3[234];

        // Filled from the highest index down. Assignment order does not matter, since the array is
        // allocated first and each index is written once.
        pista01p[233] = new Vector3(454.06006f, 158.03989f, 0f);
        pista01p[232] = new Vector3(463.25714f, 175.79977f, 0f);
        pista01p[231] = new Vector3(472.45416f, 193.55972f, 0f);
        pista01p[230] = new Vector3(481.6513f, 211.31958f, 0f);
        pista01p[229] = new Vector3(490.8484f, 229.07944f, 0f);
        pista01p[228] = new Vector3(500.04553f, 246.83936f, 0f);
        pista01p[227] = new Vector3(509.2426f, 264.59924f, 0f);
        pista01p[226] = new Vector3(518.90576f, 282.10254f, 0f);
        pista01p[225] = new Vector3(530.32623f, 298.50906f, 0f);
        pista01p[224] = new Vector3(543.4595f, 313.57956f, 0f);
        pista01p[223] = new Vector3(558.1495f, 327.13705f, 0f);
        pista01p[222] = new Vector3(574.22186f, 339.0233f, 0f);
        pista01p[221] = new Vector3(591.48755f, 349.0981f, 0f);
        pista01p[220] = new Vector3(609.7442f, 357.24072f, 0f);
        pista01p[219] = new Vector3(628.77673f, 363.35376f, 0f);
        pista01p[218] = new Vector3(648.32666f, 367.55194f, 0f);
        pista01p[217] = new Vector3(667.9555f, 371.38745f, 0f);
        pista01p[216] = new Vector3(687.5842f, 375.22296f, 0f);
        pista01p[215] = new Vector3(707.213f, 379.0585f, 0f);
        pista01p[214] = new Vector3(726.8418f, 382.894f, 0f);
        pista01p[213] = new Vector3(746.4706f, 386.72952f, 0f);
        pista01p[212] = new Vector3(766.09937f, 390.56506f, 0f);
        pista01p[211] = new Vector3(785.72815f, 394.4005f, 0f);
        pista01p[210] = new Vector3(805.35693f, 398.23602f, 0f);
        pista01p[209] = new Vector3(824.9857f, 402.07153f, 0f);
        pista01p[208] = new Vector3(844.6145f, 405.9071f, 0f);
        pista01p[207] = new Vector3(864.2434f, 409.74255f, 0f);
        pista01p[206] = new Vector3(883.8722f, 413.57812f, 0f);
        pista01p[205] = new Vector3(903.57697f, 416.96167f, 0f);
        pista01p[204] = new Vector3(923.5408f, 417.8645f, 0f);
        pista01p[203] = new Vector3(943.4407f, 416.03107f, 0f);
        pista01p[202] = new Vector3(962.9033f, 411.49445f, 0f);
        pista01p[201] = new Vector3(981.56555f, 404.34656f, 0f);
        pista01p[200] = new Vector3(999.0795f, 394.72208f, 0f);
        pista01p[199] = new Vector3(1015.1122f, 382.79208f, 0f);
        pista01p[198] = new Vector3(1029.365f, 368.7839f, 0f);
        pista01p[197] = new Vector3(1041.9548f, 353.24756f, 0f);
        pista01p[196] = new Vector3(1054.3689f, 337.5666f, 0f);
        // Index 195 is the first non-zero z here (0.010559), matching level 1's index 38, since
        // 233 − 38 = 195.
        pista01p[195] = new Vector3(1066.8351f, 321.92767f, 0.010559f);
        pista01p[194] = new Vector3(1080.6101f, 307.449f, 0.296967f);
        pista01p[193] = new Vector3(1096.0779f, 294.80957f, 0.973291f);
        pista01p[192] = new Vector3(1112.9873f, 284.2067f, 2.027803f);
        pista01p[191] = new Vector3(1131.0684f, 275.80795f, 3.443496f);
        pista01p[190] = new Vector3(1150.0327f, 269.7463f, 5.197683f);
        pista01p[189] = new Vector3(1169.5785f, 266.11877f, 7.262499f);
        pista01p[188] = new Vector3(1189.3951f, 264.9903f, 9.60587f);
        pista01p[187] = new Vector3(1209.1687f, 266.35165f, 12.187975f);
        pista01p[186] = new Vector3(1228.8545f, 268.66757f, 14.852819f);
        pista01p[185] = new Vector3(1248.5404f, 270.9836f, 17.517672f);
        pista01p[184] = new Vector3(1268.2263f, 273.29953f, 20.182522f);
        pista01p[183] = new Vector3(1287.9122f, 275.61545f, 22.847363f);
        pista01p[182] = new Vector3(1307.5981f, 277.93146f, 25.512213f);
        pista01p[181] = new Vector3(1327.2913f, 280.19122f, 28.168545f);
        pista01p[180] = new Vector3(1347.1294f, 280.64316f, 30.540956f);
        pista01p[179] = new Vector3(1366.8982f, 278.4311f, 32.462185f);
        pista01p[178] = new Vector3(1386.2367f, 273.59912f, 33.897808f);
        pista01p[177] = new Vector3(1404.793f, 266.23685f, 34.821938f);
        pista01p[176] = new Vector3(1422.2316f, 256.48364f, 35.218937f);
        pista01p[175] = new Vector3(1438.2317f, 244.5102f, 35.08004f);
        pista01p[174] = new Vector3(1452.5011f, 230.53448f, 34.40767f);
        pista01p[173] = new Vector3(1464.8213f, 214.84018f, 33.22371f);
        pista01p[172] = new Vector3(1476.4557f, 198.62851f, 31.87426f);
        pista01p[171] = new Vector3(1488.09f, 182.41666f, 30.524794f);
        pista01p[170] = new Vector3(1499.7242f, 166.20493f, 29.175335f);
        pista01p[169] = new Vector3(1511.2493f, 149.91791f, 27.82546f);
        pista01p[168] = new Vector3(1519.8405f, 131.96121f, 26.484444f);
        pista01p[167] = new Vector3(1523.8668f, 112.46202f, 25.21798f);
        pista01p[166] = new Vector3(1523.1266f, 92.555115f, 24.098602f);
        pista01p[165] = new Vector3(1517.7004f, 73.376495f, 23.188812f);
        pista01p[164] = new Vector3(1507.8773f, 56.023163f, 22.541416f);
        pista01p[163] = new Vector3(1494.1833f, 41.518112f, 22.19648f);
        pista01p[162] = new Vector3(1477.6444f, 30.30925f, 22.143068f);
        pista01p[161] = new Vector3(1460.6588f, 19.750595f, 22.143066f);
        pista01p[160] = new Vector3(1444.1553f, 8.488823f, 22.225805f);
        pista01p[159] = new Vector3(1430.2047f, -5.780846f, 22.687647f);
        pista01p[158] = new Vector3(1419.5941f, -22.667732f, 23.536724f);
        pista01p[157] = new Vector3(1412.7784f, -41.392784f, 24.732088f);
        pista01p[156] = new Vector3(1410.0513f, -61.11207f, 26.219164f);
        pista01p[155] = new Vector3(1411.5514f, -80.94353f, 27.932293f);
        pista01p[154] = new Vector3(1417.239f, -99.98662f, 29.795134f);
        pista01p[153] = new Vector3(1426.5461f, -117.56332f, 31.707952f);
        pista01p[152] = new Vector3(1438.0939f, -133.77855f, 33.488472f);
        pista01p[151] = new Vector3(1451.627f, -148.39926f, 35.0798f);
        pista01p[150] = new Vector3(1466.9253f, -161.18692f, 36.45596f);
        pista01p[149] = new Vector3(1483.7358f, -171.93684f, 37.594963f);
        pista01p[148] = new Vector3(1501.7855f, -180.47392f, 38.478268f);
        pista01p[147] = new Vector3(1520.7816f, -186.65628f, 39.09115f);
        pista01p[146] = new Vector3(1540.4148f, -190.38219f, 39.423504f);
        pista01p[145] = new Vector3(1560.3607f, -191.73587f, 39.48633f);
        pista01p[144] = new Vector3(1580.345f, -192.53525f, 39.48633f);
        pista01p[143] = new Vector3(1600.329f, -193.33463f, 39.48633f);
        pista01p[142] = new Vector3(1620.313f, -194.13399f, 39.486336f);
        pista01p[141] = new Vector3(1640.2971f, -194.93336f, 39.486332f);
        pista01p[140] = new Vector3(1660.281f, -195.73273f, 39.486332f);
        pista01p[139] = new Vector3(1680.2649f, -196.53209f, 39.48633f);
        pista01p[138] = new Vector3(1700.2491f, -197.33145f, 39.48633f);
        pista01p[137] = new Vector3(1720.233f, -198.13083f, 39.48633f);
        pista01p[136] = new Vector3(1740.217f, -198.93018f, 39.48633f);
        pista01p[135] = new Vector3(1760.201f, -199.72955f, 39.48633f);
        pista01p[134] = new Vector3(1780.185f, -200.52893f, 39.48633f);
        pista01p[133] = new Vector3(1800.169f, -201.32828f, 39.48633f);
        pista01p[132] = new Vector3(1819.9717f, -203.74533f, 39.594723f);
        pista01p[131] = new Vector3(1838.3488f, -211.44765f, 40.0595f);
        pista01p[130] = new Vector3(1853.8251f, -223.98569f, 40.854607f);
        pista01p[129] = new Vector3(1865.2292f, -240.30194f, 41.912605f);
        pista01p[128] = new Vector3(1871.6626f, -259.12744f, 43.15126f);
        pista01p[127] = new Vector3(1872.5358f, -278.99597f, 44.474335f);
        pista01p[126] = new Vector3(1868.2498f, -298.45624f, 45.783936f);
        pista01p[125] = new Vector3(1862.9985f, -317.71075f, 47.08239f);
        pista01p[124] = new Vector3(1857.7473f, -336.9654f, 48.38085f);
        pista01p[123] = new Vector3(1852.4961f, -356.2199f, 49.67931f);
        pista01p[122] = new Vector3(1847.2449f, -375.4746f, 50.977776f);
        pista01p[121] = new Vector3(1841.9937f, -394.72913f, 52.276226f);
        pista01p[120] = new Vector3(1836.7423f, -413.98364f, 53.574684f);
        pista01p[119] = new Vector3(1830.3824f, -432.8937f, 54.706055f);
        pista01p[118] = new Vector3(1821.3403f, -450.69867f, 55.406017f);
        // Index 117 carries the peak z of 55.656464, mirroring level 1's index 116 (233 − 116 =
        // 117).
        pista01p[117] = new Vector3(1809.7941f, -467.0048f, 55.656464f);
        pista01p[116] = new Vector3(1796.0017f, -481.46124f, 55.453148f);
        pista01p[115] = new Vector3(1780.2646f, -493.75723f, 54.801056f);
        pista01p[114] = new Vector3(1762.9226f, -503.62357f, 53.71387f);
        pista01p[113] = new Vector3(1744.3491f, -510.83728f, 52.213974f);
        pista01p[112] = new Vector3(1724.9502f, -515.2457f, 50.334625f);
        pista01p[111] = new Vector3(1705.2888f, -518.28345f, 48.286747f);
        pista01p[110] = new Vector3(1685.6274f, -521.3214f, 46.238865f);
        pista01p[109] = new Vector3(1665.9657f, -524.35925f, 44.190964f);
        pista01p[108] = new Vector3(1646.304f, -527.39703f, 42.14306f);
        pista01p[107] = new Vector3(1626.6423f, -530.43494f, 40.095146f);
        pista01p[106] = new Vector3(1606.981f, -533.4728f, 38.047276f);
        pista01p[105] = new Vector3(1587.3192f, -536.5106f, 35.999367f);
        pista01p[104] = new Vector3(1567.6576f, -539.54846f, 33.951458f);
        pista01p[103] = new Vector3(1547.9961f, -542.5863f, 31.903578f);
        pista01p[102] = new Vector3(1528.3345f, -545.62415f, 29.855675f);
        pista01p[101] = new Vector3(1508.6727f, -548.662f, 27.807764f);
        pista01p[100] = new Vector3(1489.0111f, -551.6998f, 25.759861f);
        pista01p[99] = new Vector3(1469.3497f, -554.7377f, 23.711983f);
        pista01p[98] = new Vector3(1449.688f, -557.7755f, 21.664076f);
        pista01p[97] = new Vector3(1430.0266f, -560.8133f, 19.6162f);
        pista01p[96] = new Vector3(1410.365f, -563.8512f, 17.56829f);
        pista01p[95] = new Vector3(1390.7032f, -566.88904f, 15.520383f);
        pista01p[94] = new Vector3(1371.0419f, -569.9269f, 13.472504f);
        pista01p[93] = new Vector3(1351.3801f, -572.9647f, 11.424602f);
        pista01p[92] = new Vector3(1331.7185f, -576.00256f, 9.376696f);
        pista01p[91] = new Vector3(1311.8821f, -576.7103f, 7.65218f);
        pista01p[90] = new Vector3(1292.7584f, -571.2136f, 6.885102f);
        pista01p[89] = new Vector3(1276.2678f, -560.04834f, 7.154818f);
        pista01p[88] = new Vector3(1263.9958f, -544.41125f, 8.417528f);
        pista01p[87] = new Vector3(1257.2131f, -525.8113f, 10.558471f);
        pista01p[86] = new Vector3(1256.6902f, -506.1036f, 13.371769f);
        pista01p[85] = new Vector3(1260.0986f, -486.642f, 16.470873f);
        pista01p[84] = new Vector3(1263.5652f, -467.1908f, 19.57322f);
        pista01p[83] = new Vector3(1267.0317f, -447.7393f, 22.675604f);
        pista01p[82] = new Vector3(1270.4943f, -428.28714f, 25.777908f);
        pista01p[81] = new Vector3(1271.8557f, -408.60208f, 28.822498f);
        pista01p[80] = new Vector3(1269.1763f, -389.0236f, 31.672039f);
        pista01p[79] = new Vector3(1262.5728f, -370.3532f, 34.21017f);
        pista01p[78] = new Vector3(1252.3373f, -353.34277f, 36.33584f);
        pista01p[77] = new Vector3(1238.8859f, -338.67825f, 37.96348f);
        pista01p[76] = new Vector3(1222.7471f, -326.97162f, 39.02373f);
        pista01p[75] = new Vector3(1204.5765f, -318.71106f, 39.471584f);
        pista01p[74] = new Vector3(1185.4059f, -313.0153f, 39.48633f);
        pista01p[73] = new Vector3(1166.2078f, -307.40875f, 39.486332f);
        pista01p[72] = new Vector3(1147.0098f, -301.80225f, 39.48633f);
        pista01p[71] = new Vector3(1127.8116f, -296.19568f, 39.48633f);
        pista01p[70] = new Vector3(1108.6134f, -290.5891f, 39.48633f);
        pista01p[69] = new Vector3(1089.3892f, -285.0771f, 39.485233f);
        pista01p[68] = new Vector3(1069.6848f, -281.7746f, 39.458874f);
        pista01p[67] = new Vector3(1049.7064f, -281.62152f, 39.397785f);
        pista01p[66] = new Vector3(1029.9536f, -284.617f, 39.303555f);
        pista01p[65] = new Vector3(1010.916f, -290.6776f, 39.17861f);
        pista01p[64] = new Vector3(993.06616f, -299.6522f, 39.026066f);
        pista01p[63] = new Vector3(976.8526f, -311.3248f, 38.849648f);
        pista01p[62] = new Vector3(962.6847f, -325.40973f, 38.653717f);
        pista01p[61] = new Vector3(950.58484f, -341.32477f, 38.4446f);
        pista01p[60] = new Vector3(938.802f, -357.4841f, 38.233856f);
        pista01p[59] = new Vector3(927.0193f, -373.64316f, 38.023113f);
        pista01p[58] = new Vector3(915.2365f, -389.80246f, 37.812363f);
        pista01p[57] = new Vector3(903.45386f, -405.96155f, 37.601616f);
        pista01p[56] = new Vector3(891.671f, -422.12085f, 37.390873f);
        pista01p[55] = new Vector3(879.36017f, -437.87317f, 37.1869f);
        pista01p[54] = new Vector3(865.598f, -452.37335f, 37.00346f);
        pista01p[53] = new Vector3(850.4906f, -465.46582f, 36.842606f);
        pista01p[52] = new Vector3(834.1809f, -477.02747f, 36.70583f);
        pista01p[51] = new Vector3(816.825f, -486.94885f, 36.594437f);
        pista01p[50] = new Vector3(798.5868f, -495.1361f, 36.50947f);
        pista01p[49] = new Vector3(779.6383f, -501.51086f, 36.45177f);
        pista01p[48] = new Vector3(760.1595f, -506.0119f, 36.42187f);
        pista01p[47] = new Vector3(740.3557f, -508.78232f, 36.417366f);
        pista01p[46] = new Vector3(720.50775f, -511.2441f, 36.417362f);
        pista01p[45] = new Vector3(700.66003f, -513.7059f, 36.41737f);
        pista01p[44] = new Vector3(680.812f, -516.16766f, 36.41737f);
        pista01p[43] = new Vector3(660.9641f, -518.6294f, 36.417366f);
        pista01p[42] = new Vector3(641.1161f, -521.0911f, 36.417366f);
        pista01p[41] = new Vector3(621.26807f, -523.55286f, 36.417366f);
        pista01p[40] = new Vector3(601.3866f, -525.64844f, 36.379215f);
        pista01p[39] = new Vector3(581.51514f, -523.90735f, 35.946026f);
        pista01p[38] = new Vector3(562.6298f, -517.5321f, 35.0481f);
        pista01p[37] = new Vector3(545.7818f, -506.92258f, 33.740078f);
        pista01p[36] = new Vector3(531.891f, -492.6928f, 32.096943f);
        pista01p[35] = new Vector3(521.7489f, -475.61447f, 30.208298f);
        pista01p[34] = new Vector3(515.9625f, -456.62827f, 28.178783f);
        pista01p[33] = new Vector3(514.1016f, -436.8336f, 26.116146f);
        pista01p[32] = new Vector3(512.7138f, -416.98825f, 24.05434f);
        pista01p[31] = new Vector3(511.326f, -397.14343f, 21.992582f);
        pista01p[30] = new Vector3(509.93823f, -377.29837f, 19.930798f);
        pista01p[29] = new Vector3(508.55054f, -357.4533f, 17.869015f);
        pista01p[28] = new Vector3(507.16278f, -337.60852f, 15.807262f);
        pista01p[27] = new Vector3(505.77502f, -317.7637f, 13.745507f);
        pista01p[26] = new Vector3(504.38733f, -297.91864f, 11.683723f);
        pista01p[25] = new Vector3(502.99957f, -278.07355f, 9.62194f);
        pista01p[24] = new Vector3(501.43994f, -258.23523f, 7.629611f);
        pista01p[23] = new Vector3(499.33105f, -238.42624f, 5.86053f);
        pista01p[22] = new Vector3(496.6596f, -218.66592f, 4.322288f);
        pista01p[21] = new Vector3(493.4295f, -198.97275f, 3.015962f);
        pista01p[20] = new Vector3(489.64337f, -179.36443f, 1.942858f);
        pista01p[19] = new Vector3(485.30365f, -159.85965f, 1.104306f);
        pista01p[18] = new Vector3(480.41577f, -140.47652f, 0.500642f);
        pista01p[17] = new Vector3(474.9839f, -121.2325f, 0.132471f);
        pista01p[16] = new Vector3(469.0121f, -102.14604f, 0.000619f);
        pista01p[15] = new Vector3(462.74268f, -83.15413f, 0f);
        pista01p[14] = new Vector3(456.4718f, -64.16256f, 0f);
        pista01p[13] = new Vector3(450.20105f, -45.170982f, 0f);
        pista01p[12] = new Vector3(443.93036f, -26.179657f, 0f);
        pista01p[11] = new Vector3(437.68134f, -7.180748f, 0f);
        pista01p[10] = new Vector3(432.5954f, 12.154053f, 0f);
        pista01p[9] = new Vector3(429.36f, 31.882751f, 0f);
        pista01p[8] = new Vector3(428.00427f, 51.829254f, 0f);
        pista01p[7] = new Vector3(428.53973f, 71.81462f, 0f);
        pista01p[6] = new Vector3(430.96088f, 91.66002f, 0f);
        pista01p[5] = new Vector3(435.2464f, 111.18759f, 0f);
        pista01p[4] = new Vector3(441.35883f, 130.22287f, 0f);
        pista01p[3] = new Vector3(449.2444f, 148.59464f, 0f);
        pista01p[2] = new Vector3(454.06006f, 158.03989f, 0f);
        pista01p[1] = new Vector3(463.25714f, 175.79977f, 0f);
        // Index 0 gets level 1's index 233 (472.45416, 193.55972, 0), which is also level 1's
        // index 2, so this direction starts inside the overlap where level 1 closes.
        pista01p[0] = new Vector3(472.45416f, 193.55972f, 0f);

        // The same remap as level 1. Index 0 here becomes (-472.45416, 0, -193.55972), because it
        // runs after the reverse fill.
        float temp = 0;
        for (int i = 0; i < pista01p.Length; i++)
        {
            pista01p[i].x = -pista01p[i].x;
            temp = pista01p[i].y;
            pista01p[i].y = pista01p[i].z;
            pista01p[i].z = -temp;
        }

        // Replaces path with the reversed course. Points repeat at indexes 0–2 and 231–233, just
        // as in level 1.
        path = new GoSpline(pista01p, false);
        path.buildPath();
    }

    /// <summary>
    /// Builds the level 3 path from 209 fixed points, using the same remap and spline steps as
    /// level 1.
    /// </summary>
    private static void iniciaPista03()
    {
        // 209 slots. Indexes 0 to 208 are all assigned below.
        pista01p = new Vector3[209];

        // Spacing is about 20 units here too. From index 27 to 28, x rises by 19.99993 while y and
        // z barely move.
        pista01p[0] = new Vector3(491.27576f, 227.92169f, 0f);
        pista01p[1] = new Vector3(500.67755f, 245.57405f, 0f);
        pista01p[2] = new Vector3(510.07935f, 263.2264f, 0f);
        pista01p[3] = new Vector3(519.4811f, 280.87878f, 0f);
        pista01p[4] = new Vector3(528.88293f, 298.53116f, 0f);
        pista01p[5] = new Vector3(538.2848f, 316.18353f, 0f);
        pista01p[6] = new Vector3(547.6865f, 333.8359f, 0f);
        pista01p[7] = new Vector3(557.0884f, 351.48828f, 0f);
        pista01p[8] = new Vector3(566.4902f, 369.14062f, 0f);
        // From index 9 the z values turn negative and fall. After the remap they become negative
        // y, so this course drops below the starting height, unlike level 1.
        pista01p[9] = new Vector3(575.5432f, 386.9716f, -0.038425f);
        pista01p[10] = new Vector3(583.54114f, 405.29892f, -0.191064f);
        pista01p[11] = new Vector3(590.4352f, 424.06808f, -0.459621f);
        pista01p[12] = new Vector3(596.20154f, 443.2118f, -0.843067f);
        pista01p[13] = new Vector3(600.82f, 462.6618f, -1.339999f);
        pista01p[14] = new Vector3(604.27405f, 482.34885f, -1.948648f);
        pista01p[15] = new Vector3(606.55133f, 502.20276f, -2.666854f);
        pista01p[16] = new Vector3(607.64355f, 522.1529f, -3.49208f);
        pista01p[17] = new Vector3(607.7479f, 542.1312f, -4.404119f);
        pista01p[18] = new Vector3(607.7479f, 562.11f, -5.325212f);
        pista01p[19] = new Vector3(607.7479f, 582.08875f, -6.246305f);
        pista01p[20] = new Vector3(609.75635f, 601.9208f, -7.160627f);
        pista01p[21] = new Vector3(616.39417f, 620.716f, -8.027152f);
        pista01p[22] = new Vector3(627.29504f, 637.4101f, -8.796805f);
        pista01p[23] = new Vector3(641.81287f, 651.0837f, -9.427206f);
        pista01p[24] = new Vector3(659.13824f, 660.96954f, -9.88298f);
        pista01p[25] = new Vector3(678.3157f, 666.4691f, -10.136528f);
        pista01p[26] = new Vector3(698.25867f, 667.53955f, -10.185883f);
        pista01p[27] = new Vector3(718.25867f, 667.5396f, -10.185884f);
        pista01p[28] = new Vector3(738.2586f, 667.5397f, -10.185884f);
        pista01p[29] = new Vector3(758.25867f, 667.5397f, -10.185884f);
        pista01p[30] = new Vector3(778.2586f, 667.5396f, -10.185883f);
        pista01p[31] = new Vector3(798.2586f, 667.5361f, -10.186161f);
        pista01p[32] = new Vector3(818.23254f, 666.63544f, -10.256582f);
        pista01p[33] = new Vector3(838.0658f, 664.1098f, -10.454072f);
        pista01p[34] = new Vector3(857.6261f, 659.97864f, -10.777106f);
        pista01p[35] = new Vector3(876.78296f, 654.26965f, -11.223508f);
        pista01p[36] = new Vector3(895.40784f, 647.0192f, -11.790441f);
        pista01p[37] = new Vector3(913.3775f, 638.27856f, -12.473908f);
        pista01p[38] = new Vector3(930.5704f, 628.1027f, -13.269589f);
        pista01p[39] = new Vector3(946.8724f, 616.5613f, -14.172055f);
        pista01p[40] = new Vector3(962.65643f, 604.316f, -15.129554f);
        pista01p[41] = new Vector3(978.43896f, 592.06885f, -16.087208f);
        pista01p[42] = new Vector3(994.22156f, 579.8216f, -17.044867f);
        pista01p[43] = new Vector3(1010.004f, 567.57434f, -18.00252f);
        pista01p[44] = new Vector3(1025.7866f, 555.3271f, -18.960175f);
        pista01p[45] = new Vector3(1041.5691f, 543.07983f, -19.917828f);
        pista01p[46] = new Vector3(1057.3516f, 530.83264f, -20.87548f);
        pista01p[47] = new Vector3(1073.1342f, 518.5853f, -21.833136f);
        pista01p[48] = new Vector3(1088.9148f, 506.33575f, -22.79065f);
        pista01p[49] = new Vector3(1103.9945f, 493.2427f, -23.696749f);
        pista01p[50] = new Vector3(1117.653f, 478.66708f, -24.50005f);
        pista01p[51] = new Vector3(1129.749f, 462.76587f, -25.192295f);
        pista01p[52] = new Vector3(1140.1552f, 445.70612f, -25.766172f);
        pista01p[53] = new Vector3(1148.7603f, 427.66745f, -26.215553f);
        pista01p[54] = new Vector3(1155.476f, 408.84082f, -26.535843f);
        pista01p[55] = new Vector3(1160.229f, 389.42386f, -26.72351f);
        pista01p[56] = new Vector3(1162.9817f, 369.62247f, -26.777407f);
        pista01p[57] = new Vector3(1164.9237f, 349.717f, -26.777403f);
        pista01p[58] = new Vector3(1166.8657f, 329.81152f, -26.777409f);
        pista01p[59] = new Vector3(1168.8077f, 309.906f, -26.777405f);
        pista01p[60] = new Vector3(1170.7498f, 290.00052f, -26.777405f);
        pista01p[61] = new Vector3(1172.6917f, 270.09494f, -26.777405f);
        pista01p[62] = new Vector3(1172.4159f, 250.14009f, -26.777405f);
        pista01p[63] = new Vector3(1167.6252f, 230.76776f, -26.777409f);
        pista01p[64] = new Vector3(1158.5747f, 212.98138f, -26.777407f);
        pista01p[65] = new Vector3(1145.761f, 197.68137f, -26.777403f);
        pista01p[66] = new Vector3(1129.8345f, 185.65572f, -26.777405f);
        pista01p[67] = new Vector3(1111.5961f, 177.556f, -26.777407f);
        pista01p[68] = new Vector3(1092.0204f, 173.60182f, -26.777403f);
        pista01p[69] = new Vector3(1072.2214f, 170.7734f, -26.777405f);
        pista01p[70] = new Vector3(1052.5405f, 167.28542f, -26.777403f);
        pista01p[71] = new Vector3(1033.65f, 160.78831f, -26.777403f);
        pista01p[72] = new Vector3(1016.1102f, 151.22675f, -26.777409f);
        pista01p[73] = new Vector3(1000.40546f, 138.88075f, -26.777409f);
        pista01p[74] = new Vector3(986.9688f, 124.09834f, -26.777405f);
        pista01p[75] = new Vector3(976.17804f, 107.287094f, -26.777405f);
        pista01p[76] = new Vector3(968.3443f, 88.910736f, -26.777405f);
        pista01p[77] = new Vector3(963.52094f, 69.51614f, -26.777403f);
        pista01p[78] = new Vector3(959.46704f, 49.931347f, -26.777409f);
        pista01p[79] = new Vector3(955.41315f, 30.346542f, -26.777405f);
        pista01p[80] = new Vector3(952.3787f, 10.605396f, -26.790428f);
        pista01p[81] = new Vector3(953.79346f, -9.29655f, -26.858944f);
        pista01p[82] = new Vector3(959.8559f, -28.30613f, -26.982708f);
        pista01p[83] = new Vector3(970.19305f, -45.372772f, -27.154413f);
        pista01p[84] = new Vector3(984.22095f, -59.561146f, -27.36444f);
        pista01p[85] = new Vector3(1001.19104f, -70.0526f, -27.601412f);
        pista01p[86] = new Vector3(1020.15424f, -76.258354f, -27.852076f);
        pista01p[87] = new Vector3(1039.7122f, -80.433395f, -28.104898f);
        pista01p[88] = new Vector3(1059.2698f, -84.6084f, -28.357723f);
        pista01p[89] = new Vector3(1078.8275f, -88.78342f, -28.610546f);
        pista01p[90] = new Vector3(1098.3853f, -92.958435f, -28.863367f);
        pista01p[91] = new Vector3(1117.943f, -97.13344f, -29.116188f);
        pista01p[92] = new Vector3(1137.5007f, -101.30844f, -29.369009f);
        pista01p[93] = new Vector3(1157.0586f, -105.48349f, -29.621832f);
        pista01p[94] = new Vector3(1176.6163f, -109.65849f, -29.874655f);
        pista01p[95] = new Vector3(1196.1741f, -113.833496f, -30.127474f);
        pista01p[96] = new Vector3(1215.7317f, -118.008514f, -30.380299f);
        pista01p[97] = new Vector3(1235.2896f, -122.18352f, -30.63312f);
        pista01p[98] = new Vector3(1254.8474f, -126.35855f, -30.885946f);
        pista01p[99] = new Vector3(1274.405f, -130.53355f, -31.138765f);
        pista01p[100] = new Vector3(1293.4739f, -136.43892f, -31.387508f);
        pista01p[101] = new Vector3(1310.8671f, -146.23161f, -31.619776f);
        pista01p[102] = new Vector3(1325.7991f, -159.47847f, -31.825083f);
        pista01p[103] = new Vector3(1337.6177f, -175.56578f, -31.99442f);
        pista01p[104] = new Vector3(1345.7957f, -193.77547f, -32.120235f);
        pista01p[105] = new Vector3(1349.9395f, -213.3024f, -32.19656f);
        pista01p[106] = new Vector3(1349.8723f, -233.26575f, -32.22008f);
        pista01p[107] = new Vector3(1347.6914f, -253.14137f, -32.225693f);
        pista01p[108] = new Vector3(1342.0526f, -272.28488f, -32.30595f);
        pista01p[109] = new Vector3(1332.243f, -289.66318f, -32.478058f);
        pista01p[110] = new Vector3(1318.7876f, -304.40057f, -32.73268f);
        pista01p[111] = new Vector3(1302.3846f, -315.76523f, -33.056538f);
        pista01p[112] = new Vector3(1283.853f, -323.16235f, -33.433525f);
        pista01p[113] = new Vector3(1264.1306f, -326.18454f, -33.844627f);
        pista01p[114] = new Vector3(1244.1503f, -325.5971f, -34.26855f);
        pista01p[115] = new Vector3(1224.175f, -324.69498f, -34.693f);
        pista01p[116] = new Vector3(1204.1998f, -323.79288f, -35.11746f);
        pista01p[117] = new Vector3(1184.2249f, -322.89078f, -35.541904f);
        pista01p[118] = new Vector3(1164.2495f, -321.98862f, -35.96636f);
        pista01p[119] = new Vector3(1144.2745f, -321.08652f, -36.390804f);
        pista01p[120] = new Vector3(1124.2993f, -320.18442f, -36.815258f);
        pista01p[121] = new Vector3(1104.3241f, -319.2823f, -37.239708f);
        pista01p[122] = new Vector3(1084.3489f, -318.38757f, -37.664127f);
        pista01p[123] = new Vector3(1064.4263f, -319.6578f, -38.0768f);
        pista01p[124] = new Vector3(1045.1448f, -324.83038f, -38.45682f);
        pista01p[125] = new Vector3(1027.2594f, -333.70178f, -38.789318f);
        pista01p[126] = new Vector3(1011.45496f, -345.90237f, -39.061703f);
        pista01p[127] = new Vector3(998.34973f, -360.9656f, -39.26326f);
        pista01p[128] = new Vector3(988.4656f, -378.314f, -39.385864f);
        pista01p[129] = new Vector3(982.18787f, -397.2691f, -39.424744f);
        pista01p[130] = new Vector3(977.6375f, -416.7447f, -39.424747f);
        pista01p[131] = new Vector3(973.08716f, -436.22003f, -39.424744f);
        pista01p[132] = new Vector3(968.5368f, -455.69565f, -39.424744f);
        pista01p[133] = new Vector3(963.44116f, -475.01797f, -39.45508f);
        pista01p[134] = new Vector3(953.4457f, -492.23575f, -39.766876f);
        pista01p[135] = new Vector3(938.48157f, -505.35974f, -40.387974f);
        pista01p[136] = new Vector3(920.1644f, -513.13f, -41.24941f);
        pista01p[137] = new Vector3(900.3435f, -514.7553f, -42.264294f);
        pista01p[138] = new Vector3(881.04877f, -509.95532f, -43.33009f);
        pista01p[139] = new Vector3(863.5679f, -500.32034f, -44.36017f);
        pista01p[140] = new Vector3(846.2988f, -490.2836f, -45.384087f);
        pista01p[141] = new Vector3(829.02997f, -480.24704f, -46.407986f);
        pista01p[142] = new Vector3(811.761f, -470.2103f, -47.4319f);
        pista01p[143] = new Vector3(794.49194f, -460.17355f, -48.455814f);
        pista01p[144] = new Vector3(777.2231f, -450.13696f, -49.47972f);
        pista01p[145] = new Vector3(759.9223f, -440.15625f, -50.502193f);
        pista01p[146] = new Vector3(741.6741f, -432.07993f, -51.47103f);
        pista01p[147] = new Vector3(722.3792f, -426.9689f, -52.34209f);
        pista01p[148] = new Vector3(702.5172f, -424.94046f, -53.094154f);
        pista01p[149] = new Vector3(682.5779f, -426.04395f, -53.70871f);
        pista01p[150] = new Vector3(663.0509f, -430.24637f, -54.170933f);
        pista01p[151] = new Vector3(644.41956f, -437.45367f, -54.468937f);
        pista01p[152] = new Vector3(627.14453f, -447.49036f, -54.595222f);
        // The lowest z, about -54.5996, holds from index 153 to 156 before climbing back.
        pista01p[153] = new Vector3(611.0553f, -459.36923f, -54.599636f);
        pista01p[154] = new Vector3(595.01276f, -471.312f, -54.599648f);
        pista01p[155] = new Vector3(578.97f, -483.2549f, -54.59964f);
        pista01p[156] = new Vector3(562.9275f, -495.19775f, -54.599636f);
        pista01p[157] = new Vector3(546.1689f, -506.07553f, -54.424213f);
        pista01p[158] = new Vector3(527.9216f, -514.18896f, -53.82367f);
        pista01p[159] = new Vector3(508.6407f, -519.32416f, -52.811726f);
        pista01p[160] = new Vector3(488.8142f, -521.35394f, -51.41429f);
        pista01p[161] = new Vector3(468.9437f, -520.2327f, -49.667374f);
        pista01p[162] = new Vector3(449.52985f, -515.9848f, -47.61453f);
        pista01p[163] = new Vector3(431.06845f, -508.70435f, -45.30663f);
        pista01p[164] = new Vector3(413.80798f, -498.92526f, -42.822598f);
        pista01p[165] = new Vector3(396.74374f, -488.7993f, -40.316505f);
        pista01p[166] = new Vector3(379.67978f, -478.67334f, -37.810448f);
        pista01p[167] = new Vector3(362.6862f, -468.4334f, -35.304253f);
        pista01p[168] = new Vector3(347.74463f, -455.44778f, -32.83295f);
        pista01p[169] = new Vector3(336.42804f, -439.18115f, -30.528793f);
        pista01p[170] = new Vector3(329.3872f, -420.6217f, -28.527828f);
        pista01p[171] = new Vector3(327.0038f, -400.87732f, -26.945377f);
        pista01p[172] = new Vector3(329.4515f, -381.1071f, -25.877947f);
        pista01p[173] = new Vector3(336.6162f, -362.49496f, -25.392933f);
        pista01p[174] = new Vector3(347.0705f, -345.44986f, -25.365145f);
        pista01p[175] = new Vector3(357.714f, -328.51703f, -25.365147f);
        pista01p[176] = new Vector3(368.35736f, -311.58444f, -25.365143f);
        pista01p[177] = new Vector3(379.00085f, -294.6516f, -25.36514f);
        pista01p[178] = new Vector3(389.64423f, -277.719f, -25.365143f);
        pista01p[179] = new Vector3(399.96072f, -260.59152f, -25.298065f);
        pista01p[180] = new Vector3(408.1606f, -242.37306f, -24.812706f);
        pista01p[181] = new Vector3(413.84543f, -223.23763f, -23.865913f);
        pista01p[182] = new Vector3(416.91147f, -203.53853f, -22.475344f);
        pista01p[183] = new Vector3(417.30798f, -183.64001f, -20.667603f);
        pista01p[184] = new Vector3(415.0266f, -163.90747f, -18.475733f);
        pista01p[185] = new Vector3(410.10464f, -144.70526f, -15.939483f);
        pista01p[186] = new Vector3(402.63144f, -126.38875f, -13.105538f);
        pista01p[187] = new Vector3(394.37436f, -108.413574f, -10.212326f);
        pista01p[188] = new Vector3(388.14008f, -89.59953f, -7.617839f);
        pista01p[189] = new Vector3(384.06128f, -70.16112f, -5.36221f);
        pista01p[190] = new Vector3(382.18607f, -50.34972f, -3.473783f);
        pista01p[191] = new Vector3(382.53748f, -30.419899f, -1.976632f);
        pista01p[192] = new Vector3(385.1117f, -10.626858f, -0.89006f);
        pista01p[193] = new Vector3(389.87704f, 8.77462f, -0.228304f);
        // z reaches about -0.000404 at index 194 and is exactly 0 from index 195 on.
        pista01p[194] = new Vector3(396.77502f, 27.53471f, -0.000404f);
        pista01p[195] = new Vector3(404.75443f, 45.874058f, 0f);
        pista01p[196] = new Vector3(412.73575f, 64.21228f, 0f);
        pista01p[197] = new Vector3(420.7281f, 82.54607f, 0f);
        pista01p[198] = new Vector3(428.8563f, 100.81964f, 0f);
        pista01p[199] = new Vector3(437.156f, 119.01625f, 0f);
        pista01p[200] = new Vector3(445.62643f, 137.134f, 0f);
        pista01p[201] = new Vector3(454.26666f, 155.17116f, 0f);
        pista01p[202] = new Vector3(463.07605f, 173.12656f, 0f);
        pista01p[203] = new Vector3(472.05365f, 190.99818f, 0f);
        pista01p[204] = new Vector3(481.19888f, 208.78487f, 0f);
        pista01p[205] = new Vector3(490.51083f, 226.48482f, 0f);
        // Indexes 206 to 208 repeat indexes 0 to 2, the same closing overlap pattern as level 1.
        pista01p[206] = new Vector3(491.27576f, 227.92169f, 0f);
        pista01p[207] = new Vector3(500.67755f, 245.57405f, 0f);
        pista01p[208] = new Vector3(510.07935f, 263.2264f, 0f);

        // Same remap. Index 9 (575.5432, 386.9716, -0.038425) becomes (-575.5432, -0.038425,
        // -386.9716), so its negative z turns into a negative y.
        float temp = 0;
        for (int i = 0; i < pista01p.Length; i++)
        {
            pista01p[i].x = -pista01p[i].x;
            temp = pista01p[i].y;
            pista01p[i].y = pista01p[i].z;
            pista01p[i].z = -temp;
        }

        // Builds the spline from the remapped 209 points and replaces the previous path.
        path = new GoSpline(pista01p, false);
        path.buildPath();
    }

    /// <summary>
    /// Builds the level 4 path: the level 3 points reversed, so entry i equals level 3's entry 208
    /// − i.
    /// </summary>
    private static void iniciaPista04()
    {
        // Must be 209 long so that index 208 lines up with level 3's index 0.
        pista01p = new Vector3[209];

        // Written from the top index down, as in level 2. Only the final contents matter.
        pista01p[208] = new Vector3(491.27576f, 227.92169f, 0f);
        pista01p[207] = new Vector3(500.67755f, 245.57405f, 0f);
        pista01p[206] = new Vector3(510.07935f, 263.2264f, 0f);
        pista01p[205] = new Vector3(519.4811f, 280.87878f, 0f);
        pista01p[204] = new Vector3(528.88293f, 298.53116f, 0f);
        pista01p[203] = new Vector3(538.2848f, 316.18353f, 0f);
        pista01p[202] = new Vector3(547.6865f, 333.8359f, 0f);
        pista01p[201] = new Vector3(557.0884f, 351.48828f, 0f);
        pista01p[200] = new Vector3(566.4902f, 369.14062f, 0f);
        pista01p[199] = new Vector3(575.5432f, 386.9716f, -0.038425f);
        pista01p[198] = new Vector3(583.54114f, 405.29892f, -0.191064f);
        pista01p[197] = new Vector3(590.4352f, 424.06808f, -0.459621f);
        pista01p[196] = new Vector3(596.20154f, 443.2118f, -0.843067f);
        pista01p[195] = new Vector3(600.82f, 462.6618f, -1.339999f);
        pista01p[194] = new Vector3(604.27405f, 482.34885f, -1.948648f);
        pista01p[193] = new Vector3(606.55133f, 502.20276f, -2.666854f);
        pista01p[192] = new Vector3(607.64355f, 522.1529f, -3.49208f);
        pista01p[191] = new Vector3(607.7479f, 542.1312f, -4.404119f);
        pista01p[190] = new Vector3(607.7479f, 562.11f, -5.325212f);
        pista01p[189] = new Vector3(607.7479f, 582.08875f, -6.246305f);
        pista01p[188] = new Vector3(609.75635f, 601.9208f, -7.160627f);
        pista01p[187] = new Vector3(616.39417f, 620.716f, -8.027152f);
        pista01p[186] = new Vector3(627.29504f, 637.4101f, -8.796805f);
        pista01p[185] = new Vector3(641.81287f, 651.0837f, -9.427206f);
        pista01p[184] = new Vector3(659.13824f, 660.96954f, -9.88298f);
        pista01p[183] = new Vector3(678.3157f, 666.4691f, -10.136528f);
        pista01p[182] = new Vector3(698.25867f, 667.53955f, -10.185883f);
        pista01p[181] = new Vector3(718.25867f, 667.5396f, -10.185884f);
        pista01p[180] = new Vector3(738.2586f, 667.5397f, -10.185884f);
        pista01p[179] = new Vector3(758.25867f, 667.5397f, -10.185884f);
        pista01p[178] = new Vector3(778.2586f, 667.5396f, -10.185883f);
        pista01p[177] = new Vector3(798.2586f, 667.5361f, -10.186161f);
        pista01p[176] = new Vector3(818.23254f, 666.63544f, -10.256582f);
        pista01p[175] = new Vector3(838.0658f, 664.1098f, -10.454072f);
        pista01p[174] = new Vector3(857.6261f, 659.97864f, -10.777106f);
        pista01p[173] = new Vector3(876.78296f, 654.26965f, -11.223508f);
        pista01p[172] = new Vector3(895.40784f, 647.0192f, -11.790441f);
        pista01p[171] = new Vector3(913.3775f, 638.27856f, -12.473908f);
        pista01p[170] = new Vector3(930.5704f, 628.1027f, -13.269589f);
        pista01p[169] = new Vector3(946.8724f, 616.5613f, -14.172055f);
        pista01p[168] = new Vector3(962.65643f, 604.316f, -15.129554f);
        pista01p[167] = new Vector3(978.43896f, 592.06885f, -16.087208f);
        pista01p[166] = new Vector3(994.22156f, 579.8216f, -17.044867f);
        pista01p[165] = new Vector3(1010.004f, 567.57434f, -18.00252f);
        pista01p[164] = new Vector3(1025.7866f, 555.3271f, -18.960175f);
        pista01p[163] = new Vector3(1041.5691f, 543.07983f, -19.917828f);
        pista01p[162] = new Vector3(1057.3516f, 530.83264f, -20.87548f);
        pista01p[161] = new Vector3(1073.1342f, 518.5853f, -21.833136f);
        pista01p[160] = new Vector3(1088.9148f, 506.33575f, -22.79065f);
        pista01p[159] = new Vector3(1103.9945f, 493.2427f, -23.696749f);
        pista01p[158] = new Vector3(1117.653f, 478.66708f, -24.50005f);
        pista01p[157] = new Vector3(1129.749f, 462.76587f, -25.192295f);
        pista01p[156] = new Vector3(1140.1552f, 445.70612f, -25.766172f);
        pista01p[155] = new Vector3(1148.7603f, 427.66745f, -26.215553f);
        pista01p[154] = new Vector3(1155.476f, 408.84082f, -26.535843f);
        pista01p[153] = new Vector3(1160.229f, 389.42386f, -26.72351f);
        pista01p[152] = new Vector3(1162.9817f, 369.62247f, -26.777407f);
        pista01p[151] = new Vector3(1164.9237f, 349.717f, -26.777403f);
        pista01p[150] = new Vector3(1166.8657f, 329.81152f, -26.777409f);
        pista01p[149] = new Vector3(1168.8077f, 309.906f, -26.777405f);
        pista01p[148] = new Vector3(1170.7498f, 290.00052f, -26.777405f);
        pista01p[147] = new Vector3(1172.6917f, 270.09494f, -26.777405f);
        pista01p[146] = new Vector3(1172.4159f, 250.14009f, -26.777405f);
        pista01p[145] = new Vector3(1167.6252f, 230.76776f, -26.777409f);
        pista01p[144] = new Vector3(1158.5747f, 212.98138f, -26.777407f);
        pista01p[143] = new Vector3(1145.761f, 197.68137f, -26.777403f);
        pista01p[142] = new Vector3(1129.8345f, 185.65572f, -26.777405f);
        pista01p[141] = new Vector3(1111.5961f, 177.556f, -26.777407f);
        pista01p[140] = new Vector3(1092.0204f, 173.60182f, -26.777403f);
        pista01p[139] = new Vector3(1072.2214f, 170.7734f, -26.777405f);
        pista01p[138] = new Vector3(1052.5405f, 167.28542f, -26.777403f);
        pista01p[137] = new Vector3(1033.65f, 160.78831f, -26.777403f);
        pista01p[136] = new Vector3(1016.1102f, 151.22675f, -26.777409f);
        pista01p[135] = new Vector3(1000.40546f, 138.88075f, -26.777409f);
        pista01p[134] = new Vector3(986.9688f, 124.09834f, -26.777405f);
        pista01p[133] = new Vector3(976.17804f, 107.287094f, -26.777405f);
        pista01p[132] = new Vector3(968.3443f, 88.910736f, -26.777405f);
        pista01p[131] = new Vector3(963.52094f, 69.51614f, -26.777403f);
        pista01p[130] = new Vector3(959.46704f, 49.931347f, -26.777409f);
        pista01p[129] = new Vector3(955.41315f, 30.346542f, -26.777405f);
        pista01p[128] = new Vector3(952.3787f, 10.605396f, -26.790428f);
        pista01p[127] = new Vector3(953.79346f, -9.29655f, -26.858944f);
        pista01p[126] = new Vector3(959.8559f, -28.30613f, -26.982708f);
        pista01p[125] = new Vector3(970.19305f, -45.372772f, -27.154413f);
        pista01p[124] = new Vector3(984.22095f, -59.561146f, -27.36444f);
        pista01p[123] = new Vector3(1001.19104f, -70.0526f, -27.601412f);
        pista01p[122] = new Vector3(1020.15424f, -76.258354f, -27.852076f);
        pista01p[121] = new Vector3(1039.7122f, -80.433395f, -28.104898f);
        pista01p[120] = new Vector3(1059.2698f, -84.6084f, -28.357723f);
        pista01p[119] = new Vector3(1078.8275f, -88.78342f, -28.610546f);
        pista01p[118] = new Vector3(1098.3853f, -92.958435f, -28.863367f);
        pista01p[117] = new Vector3(1117.943f, -97.13344f, -29.116188f);
        pista01p[116] = new Vector3(1137.5007f, -101.30844f, -29.369009f);
        pista01p[115] = new Vector3(1157.0586f, -105.48349f, -29.621832f);
        pista01p[114] = new Vector3(1176.6163f, -109.65849f, -29.874655f);
        pista01p[113] = new Vector3(1196.1741f, -113.833496f, -30.127474f);
        pista01p[112] = new Vector3(1215.7317f, -118.008514f, -30.380299f);
        pista01p[111] = new Vector3(1235.2896f, -122.18352f, -30.63312f);
        pista01p[110] = new Vector3(1254.8474f, -126.35855f, -30.885946f);
        pista01p[109] = new Vector3(1274.405f, -130.53355f, -31.138765f);
        pista01p[108] = new Vector3(1293.4739f, -136.43892f, -31.387508f);
        pista01p[107] = new Vector3(1310.8671f, -146.23161f, -31.619776f);
        pista01p[106] = new Vector3(1325.7991f, -159.47847f, -31.825083f);
        pista01p[105] = new Vector3(1337.6177f, -175.56578f, -31.99442f);
        pista01p[104] = new Vector3(1345.7957f, -193.77547f, -32.120235f);
        pista01p[103] = new Vector3(1349.9395f, -213.3024f, -32.19656f);
        pista01p[102] = new Vector3(1349.8723f, -233.26575f, -32.22008f);
        pista01p[101] = new Vector3(1347.6914f, -253.14137f, -32.225693f);
        pista01p[100] = new Vector3(1342.0526f, -272.28488f, -32.30595f);
        pista01p[99] = new Vector3(1332.243f, -289.66318f, -32.478058f);
        pista01p[98] = new Vector3(1318.7876f, -304.40057f, -32.73268f);
        pista01p[97] = new Vector3(1302.3846f, -315.76523f, -33.056538f);
        pista01p[96] = new Vector3(1283.853f, -323.16235f, -33.433525f);
        pista01p[95] = new Vector3(1264.1306f, -326.18454f, -33.844627f);
        pista01p[94] = new Vector3(1244.1503f, -325.5971f, -34.26855f);
        pista01p[93] = new Vector3(1224.175f, -324.69498f, -34.693f);
        pista01p[92] = new Vector3(1204.1998f, -323.79288f, -35.11746f);
        pista01p[91] = new Vector3(1184.2249f, -322.89078f, -35.541904f);
        pista01p[90] = new Vector3(1164.2495f, -321.98862f, -35.96636f);
        pista01p[89] = new Vector3(1144.2745f, -321.08652f, -36.390804f);
        pista01p[88] = new Vector3(1124.2993f, -320.18442f, -36.815258f);
        pista01p[87] = new Vector3(1104.3241f, -319.2823f, -37.239708f);
        pista01p[86] = new Vector3(1084.3489f, -318.38757f, -37.664127f);
        pista01p[85] = new Vector3(1064.4263f, -319.6578f, -38.0768f);
        pista01p[84] = new Vector3(1045.1448f, -324.83038f, -38.45682f);
        pista01p[83] = new Vector3(1027.2594f, -333.70178f, -38.789318f);
        pista01p[82] = new Vector3(1011.45496f, -345.90237f, -39.061703f);
        pista01p[81] = new Vector3(998.34973f, -360.9656f, -39.26326f);
        pista01p[80] = new Vector3(988.4656f, -378.314f, -39.385864f);
        pista01p[79] = new Vector3(982.18787f, -397.2691f, -39.424744f);
        pista01p[78] = new Vector3(977.6375f, -416.7447f, -39.424747f);
        pista01p[77] = new Vector3(973.08716f, -436.22003f, -39.424744f);
        pista01p[76] = new Vector3(968.5368f, -455.69565f, -39.424744f);
        pista01p[75] = new Vector3(963.44116f, -475.01797f, -39.45508f);
        pista01p[74] = new Vector3(953.4457f, -492.23575f, -39.766876f);
        pista01p[73] = new Vector3(938.48157f, -505.35974f, -40.387974f);
        pista01p[72] = new Vector3(920.1644f, -513.13f, -41.24941f);
        pista01p[71] = new Vector3(900.3435f, -514.7553f, -42.264294f);
        pista01p[70] = new Vector3(881.04877f, -509.95532f, -43.33009f);
        pista01p[69] = new Vector3(863.5679f, -500.32034f, -44.36017f);
        pista01p[68] = new Vector3(846.2988f, -490.2836f, -45.384087f);
        pista01p[67] = new Vector3(829.02997f, -480.24704f, -46.407986f);
        pista01p[66] = new Vector3(811.761f, -470.2103f, -47.4319f);
        pista01p[65] = new Vector3(794.49194f, -460.17355f, -48.455814f);
        pista01p[64] = new Vector3(777.2231f, -450.13696f, -49.47972f);
        pista01p[63] = new Vector3(759.9223f, -440.15625f, -50.502193f);
        pista01p[62] = new Vector3(741.6741f, -432.07993f, -51.47103f);
        pista01p[61] = new Vector3(722.3792f, -426.9689f, -52.34209f);
        pista01p[60] = new Vector3(702.5172f, -424.94046f, -53.094154f);
        pista01p[59] = new Vector3(682.5779f, -426.04395f, -53.70871f);
        pista01p[58] = new Vector3(663.0509f, -430.24637f, -54.170933f);
        pista01p[57] = new Vector3(644.41956f, -437.45367f, -54.468937f);
        pista01p[56] = new Vector3(627.14453f, -447.49036f, -54.595222f);
        pista01p[55] = new Vector3(611.0553f, -459.36923f, -54.599636f);
        pista01p[54] = new Vector3(595.01276f, -471.312f, -54.599648f);
        pista01p[53] = new Vector3(578.97f, -483.2549f, -54.59964f);
        pista01p[52] = new Vector3(562.9275f, -495.19775f, -54.599636f);
        pista01p[51] = new Vector3(546.1689f, -506.07553f, -54.424213f);
        pista01p[50] = new Vector3(527.9216f, -514.18896f, -53.82367f);
        pista01p[49] = new Vector3(508.6407f, -519.32416f, -52.811726f);
        pista01p[48] = new Vector3(488.8142f, -521.35394f, -51.41429f);
        pista01p[47] = new Vector3(468.9437f, -520.2327f, -49.667374f);
        pista01p[46] = new Vector3(449.52985f, -515.9848f, -47.61453f);
        pista01p[45] = new Vector3(431.06845f, -508.70435f, -45.30663f);
        pista01p[44] = new Vector3(413.80798f, -498.92526f, -42.822598f);
        pista01p[43] = new Vector3(396.74374f, -488.7993f, -40.316505f);
        pista01p[42] = new Vector3(379.67978f, -478.67334f, -37.810448f);
        pista01p[41] = new Vector3(362.6862f, -468.4334f, -35.304253f);
        pista01p[40] = new Vector3(347.74463f, -455.44778f, -32.83295f);
        pista01p[39] = new Vector3(336.42804f, -439.18115f, -30.528793f);
        pista01p[38] = new Vector3(329.3872f, -420.6217f, -28.527828f);
        pista01p[37] = new Vector3(327.0038f, -400.87732f, -26.945377f);
        pista01p[36] = new Vector3(329.4515f, -381.1071f, -25.877947f);
        pista01p[35] = new Vector3(336.6162f, -362.49496f, -25.392933f);
        pista01p[34] = new Vector3(347.0705f, -345.44986f, -25.365145f);
        pista01p[33] = new Vector3(357.714f, -328.51703f, -25.365147f);
        pista01p[32] = new Vector3(368.35736f, -311.58444f, -25.365143f);
        pista01p[31] = new Vector3(379.00085f, -294.6516f, -25.36514f);
        pista01p[30] = new Vector3(389.64423f, -277.719f, -25.365143f);
        pista01p[29] = new Vector3(399.96072f, -260.59152f, -25.298065f);
        pista01p[28] = new Vector3(408.1606f, -242.37306f, -24.812706f);
        pista01p[27] = new Vector3(413.84543f, -223.23763f, -23.865913f);
        pista01p[26] = new Vector3(416.91147f, -203.53853f, -22.475344f);
        pista01p[25] = new Vector3(417.30798f, -183.64001f, -20.667603f);
        pista01p[24] = new Vector3(415.0266f, -163.90747f, -18.475733f);
        pista01p[23] = new Vector3(410.10464f, -144.70526f, -15.939483f);
        pista01p[22] = new Vector3(402.63144f, -126.38875f, -13.105538f);
        pista01p[21] = new Vector3(394.37436f, -108.413574f, -10.212326f);
        pista01p[20] = new Vector3(388.14008f, -89.59953f, -7.617839f);
        pista01p[19] = new Vector3(384.06128f, -70.16112f, -5.36221f);
        pista01p[18] = new Vector3(382.18607f, -50.34972f, -3.473783f);
        pista01p[17] = new Vector3(382.53748f, -30.419899f, -1.976632f);
        pista01p[16] = new Vector3(385.1117f, -10.626858f, -0.89006f);
        pista01p[15] = new Vector3(389.87704f, 8.77462f, -0.228304f);
        // Index 14 holds z -0.000404, level 3's index 194 (208 − 194 = 14), where the drop begins
        // in this direction.
        pista01p[14] = new Vector3(396.77502f, 27.53471f, -0.000404f);
        pista01p[13] = new Vector3(404.75443f, 45.874058f, 0f);
        pista01p[12] = new Vector3(412.73575f, 64.21228f, 0f);
        pista01p[11] = new Vector3(420.7281f, 82.54607f, 0f);
        pista01p[10] = new Vector3(428.8563f, 100.81964f, 0f);
        pista01p[9] = new Vector3(437.156f, 119.01625f, 0f);
        pista01p[8] = new Vector3(445.62643f, 137.134f, 0f);
        pista01p[7] = new Vector3(454.26666f, 155.17116f, 0f);
        pista01p[6] = new Vector3(463.07605f, 173.12656f, 0f);
        pista01p[5] = new Vector3(472.05365f, 190.99818f, 0f);
        pista01p[4] = new Vector3(481.19888f, 208.78487f, 0f);
        pista01p[3] = new Vector3(490.51083f, 226.48482f, 0f);
        pista01p[2] = new Vector3(491.27576f, 227.92169f, 0f);
        pista01p[1] = new Vector3(500.67755f, 245.57405f, 0f);
        // Index 0 gets level 3's index 208 (510.07935, 263.2264, 0), which equals level 3's index
        // 2.
        pista01p[0] = new Vector3(510.07935f, 263.2264f, 0f);

        // Same remap. Index 0 becomes (-510.07935, 0, -263.2264).
        float temp = 0;
        for (int i = 0; i < pista01p.Length; i++)
        {
            pista01p[i].x = -pista01p[i].x;
            temp = pista01p[i].y;
            pista01p[i].y = pista01p[i].z;
            pista01p[i].z = -temp;
        }

        // Replaces path with the reversed level 3 course.
        path = new GoSpline(pista01p, false);
        path.buildPath();
    }


    /// <summary>
    /// Builds the level 5 path from 348 fixed points, the longest set, using the same remap and
    /// spline steps.
    /// </summary>
    private static void iniciaPista05()
    {
        // 348 slots. Indexes 0 to 347 are all assigned below.
        pista01p = new Vector3[348];

        // Spacing is about 20 units. From index 0 to 1, dx is 9.42124 and dy is 17.64198, so the
        // distance is the square root of 88.76 + 311.24, which is 20.
        pista01p[0] = new Vector3(509.01086f, 259.66092f, 0f);
        pista01p[1] = new Vector3(518.4321f, 277.3029f, 0f);
        pista01p[2] = new Vector3(527.85345f, 294.94485f, 0f);
        pista01p[3] = new Vector3(537.2748f, 312.58682f, 0f);
        pista01p[4] = new Vector3(546.6961f, 330.22876f, 0f);
        pista01p[5] = new Vector3(556.11743f, 347.87073f, 0f);
        pista01p[6] = new Vector3(565.5388f, 365.5127f, 0f);
        pista01p[7] = new Vector3(574.9601f, 383.15466f, 0f);
        pista01p[8] = new Vector3(584.3815f, 400.79663f, 0f);
        // z turns positive at index 9 (0.208425) and climbs, reaching 54.851067 at index 37.
        pista01p[9] = new Vector3(594.9994f, 417.70468f, 0.208425f);
        pista01p[10] = new Vector3(609.01636f, 431.88474f, 1.053922f);
        pista01p[11] = new Vector3(625.82587f, 442.54205f, 2.512653f);
        pista01p[12] = new Vector3(644.5414f, 449.18326f, 4.50282f);
        pista01p[13] = new Vector3(664.2137f, 451.53616f, 6.918984f);
        pista01p[14] = new Vector3(683.8777f, 449.47647f, 9.643218f);
        pista01p[15] = new Vector3(702.5452f, 443.0435f, 12.543139f);
        pista01p[16] = new Vector3(719.244f, 432.5155f, 15.471676f);
        pista01p[17] = new Vector3(733.3742f, 418.67853f, 18.295052f);
        pista01p[18] = new Vector3(746.86475f, 404.17877f, 21.080957f);
        pista01p[19] = new Vector3(760.35535f, 389.679f, 23.866838f);
        pista01p[20] = new Vector3(773.84595f, 375.17923f, 26.652737f);
        pista01p[21] = new Vector3(787.9437f, 361.322f, 29.52779f);
        pista01p[22] = new Vector3(804.79663f, 351.16553f, 32.78539f);
        pista01p[23] = new Vector3(823.66254f, 345.7112f, 36.26661f);
        pista01p[24] = new Vector3(843.29895f, 345.23886f, 39.74436f);
        pista01p[25] = new Vector3(862.4707f, 349.6857f, 43.002495f);
        pista01p[26] = new Vector3(879.9898f, 358.7917f, 45.838703f);
        pista01p[27] = new Vector3(894.69946f, 372.0757f, 48.062317f);
        pista01p[28] = new Vector3(905.61487f, 388.70566f, 49.52288f);
        pista01p[29] = new Vector3(913.1595f, 407.20395f, 50.336452f);
        pista01p[30] = new Vector3(920.4481f, 425.81284f, 51.10177f);
        pista01p[31] = new Vector3(927.7369f, 444.42166f, 51.86709f);
        pista01p[32] = new Vector3(935.0256f, 463.03055f, 52.632404f);
        pista01p[33] = new Vector3(942.3169f, 481.63834f, 53.39759f);
        pista01p[34] = new Vector3(951.35767f, 499.43204f, 54.071087f);
        pista01p[35] = new Vector3(963.60815f, 515.1942f, 54.548313f);
        pista01p[36] = new Vector3(978.63885f, 528.33856f, 54.8108f);
        pista01p[37] = new Vector3(995.8802f, 538.41486f, 54.851067f);
        pista01p[38] = new Vector3(1014.6994f, 545.09546f, 54.66984f);
        pista01p[39] = new Vector3(1034.4321f, 548.1405f, 54.273327f);
        pista01p[40] = new Vector3(1054.3793f, 547.4145f, 53.674118f);
        pista01p[41] = new Vector3(1073.8168f, 542.9057f, 52.891983f);
        pista01p[42] = new Vector3(1092.0375f, 534.7862f, 51.955795f);
        pista01p[43] = new Vector3(1109.2225f, 524.60614f, 50.941296f);
        pista01p[44] = new Vector3(1126.3915f, 514.39844f, 49.925804f);
        pista01p[45] = new Vector3(1143.5603f, 504.1907f, 48.910316f);
        pista01p[46] = new Vector3(1160.7291f, 493.983f, 47.89483f);
        pista01p[47] = new Vector3(1177.8982f, 483.77518f, 46.879333f);
        pista01p[48] = new Vector3(1194.9087f, 473.3163f, 45.856983f);
        pista01p[49] = new Vector3(1210.0586f, 460.3527f, 44.77493f);
        pista01p[50] = new Vector3(1222.4109f, 444.70364f, 43.653904f);
        pista01p[51] = new Vector3(1231.5087f, 426.9627f, 42.536076f);
        pista01p[52] = new Vector3(1237.049f, 407.80713f, 41.462723f);
        pista01p[53] = new Vector3(1238.8607f, 387.94476f, 40.472454f);
        pista01p[54] = new Vector3(1236.8628f, 368.09512f, 39.601646f);
        pista01p[55] = new Vector3(1231.0831f, 348.99472f, 38.884033f);
        pista01p[56] = new Vector3(1221.7119f, 331.36996f, 38.34784f);
        pista01p[57] = new Vector3(1209.2856f, 315.72668f, 38.000095f);
        pista01p[58] = new Vector3(1196.157f, 300.64206f, 37.700535f);
        pista01p[59] = new Vector3(1183.0282f, 285.55737f, 37.40097f);
        pista01p[60] = new Vector3(1169.8995f, 270.4727f, 37.101406f);
        pista01p[61] = new Vector3(1156.7708f, 255.388f, 36.801838f);
        pista01p[62] = new Vector3(1143.6421f, 240.30338f, 36.502274f);
        pista01p[63] = new Vector3(1130.5134f, 225.21869f, 36.20271f);
        pista01p[64] = new Vector3(1117.5333f, 210.01016f, 35.88559f);
        pista01p[65] = new Vector3(1106.9344f, 193.09686f, 35.307148f);
        pista01p[66] = new Vector3(1099.829f, 174.45786f, 34.400448f);
        pista01p[67] = new Vector3(1096.4828f, 154.8085f, 33.20067f);
        pista01p[68] = new Vector3(1096.9747f, 134.89807f, 31.756447f);
        pista01p[69] = new Vector3(1101.256f, 115.46183f, 30.122911f);
        pista01p[70] = new Vector3(1109.1892f, 97.22167f, 28.35946f);
        pista01p[71] = new Vector3(1120.5111f, 80.876076f, 26.53124f);
        pista01p[72] = new Vector3(1134.8146f, 67.06342f, 24.70759f);
        pista01p[73] = new Vector3(1151.4606f, 56.156944f, 22.952646f);
        pista01p[74] = new Vector3(1168.6732f, 46.119614f, 21.226141f);
        pista01p[75] = new Vector3(1185.8857f, 36.082306f, 19.499636f);
        pista01p[76] = new Vector3(1203.0983f, 26.044983f, 17.77313f);
        pista01p[77] = new Vector3(1220.3108f, 16.007698f, 16.046629f);
        pista01p[78] = new Vector3(1237.5233f, 5.970375f, 14.320122f);
        pista01p[79] = new Vector3(1254.7358f, -4.066952f, 12.593616f);
        pista01p[80] = new Vector3(1271.9485f, -14.104271f, 10.86711f);
        pista01p[81] = new Vector3(1289.843f, -22.808292f, 9.13405f);
        pista01p[82] = new Vector3(1309.001f, -28.188473f, 7.419367f);
        pista01p[83] = new Vector3(1328.8214f, -30.02525f, 5.778656f);
        pista01p[84] = new Vector3(1348.6616f, -28.292187f, 4.263947f);
        pista01p[85] = new Vector3(1367.8945f, -23.074291f, 2.922009f);
        pista01p[86] = new Vector3(1385.9191f, -14.54311f, 1.794503f);
        pista01p[87] = new Vector3(1402.1582f, -2.948368f, 0.918354f);
        pista01p[88] = new Vector3(1416.0751f, 11.365379f, 0.323906f);
        pista01p[89] = new Vector3(1427.2069f, 27.945908f, 0.031781f);
        // z is back to exactly 0 from index 90 to 112. This course returns to the starting height
        // mid-lap before climbing again.
        pista01p[90] = new Vector3(1435.7378f, 46.028175f, 0f);
        pista01p[91] = new Vector3(1443.9401f, 64.268776f, 0f);
        pista01p[92] = new Vector3(1452.1423f, 82.50938f, 0f);
        pista01p[93] = new Vector3(1460.3447f, 100.75019f, 0f);
        pista01p[94] = new Vector3(1468.547f, 118.99099f, 0f);
        pista01p[95] = new Vector3(1476.9437f, 137.13904f, 0f);
        pista01p[96] = new Vector3(1487.9767f, 153.78046f, 0f);
        pista01p[97] = new Vector3(1502.0964f, 167.89682f, 0f);
        pista01p[98] = new Vector3(1518.7354f, 178.93402f, 0f);
        pista01p[99] = new Vector3(1537.2153f, 186.49689f, 0f);
        pista01p[100] = new Vector3(1556.8135f, 190.32141f, 0f);
        pista01p[101] = new Vector3(1576.7806f, 190.24966f, 0f);
        pista01p[102] = new Vector3(1596.338f, 186.22778f, 0f);
        pista01p[103] = new Vector3(1614.7046f, 178.3971f, 0f);
        pista01p[104] = new Vector3(1631.3317f, 167.3135f, 0f);
        pista01p[105] = new Vector3(1647.5122f, 155.55826f, 0f);
        pista01p[106] = new Vector3(1663.6929f, 143.80304f, 0f);
        pista01p[107] = new Vector3(1679.8737f, 132.04764f, 0f);
        pista01p[108] = new Vector3(1696.0542f, 120.29243f, 0f);
        pista01p[109] = new Vector3(1712.2349f, 108.53698f, 0f);
        pista01p[110] = new Vector3(1728.4155f, 96.78173f, 0f);
        pista01p[111] = new Vector3(1744.5961f, 85.02647f, 0f);
        pista01p[112] = new Vector3(1760.7769f, 73.271065f, 0f);
        // z rises again from index 113 (0.057107).
        pista01p[113] = new Vector3(1776.7365f, 61.227463f, 0.057107f);
        pista01p[114] = new Vector3(1790.9371f, 47.18187f, 0.531513f);
        pista01p[115] = new Vector3(1802.7799f, 31.11901f, 1.480512f);
        pista01p[116] = new Vector3(1811.9749f, 13.436539f, 2.880304f);
        pista01p[117] = new Vector3(1818.3092f, -5.42551f, 4.694571f);
        pista01p[118] = new Vector3(1821.6512f, -25.002388f, 6.876363f);
        pista01p[119] = new Vector3(1821.9172f, -44.823524f, 9.373557f);
        pista01p[120] = new Vector3(1819.0793f, -64.40775f, 12.127496f);
        pista01p[121] = new Vector3(1813.1941f, -83.271774f, 15.071484f);
        pista01p[122] = new Vector3(1804.4055f, -100.95089f, 18.133068f);
        pista01p[123] = new Vector3(1793.4478f, -117.38776f, 21.23711f);
        pista01p[124] = new Vector3(1782.3047f, -133.70282f, 24.34281f);
        pista01p[125] = new Vector3(1771.1611f, -150.01796f, 27.448528f);
        pista01p[126] = new Vector3(1761.0536f, -166.93124f, 30.706484f);
        pista01p[127] = new Vector3(1754.8593f, -185.53561f, 34.421f);
        pista01p[128] = new Vector3(1753.072f, -205.00421f, 38.432816f);
        pista01p[129] = new Vector3(1755.722f, -224.35593f, 42.538155f);
        pista01p[130] = new Vector3(1762.6189f, -242.65479f, 46.5368f);
        pista01p[131] = new Vector3(1773.4316f, -259.0187f, 50.23605f);
        pista01p[132] = new Vector3(1787.6826f, -272.6163f, 53.449844f);
        pista01p[133] = new Vector3(1804.7001f, -282.72354f, 56.009384f);
        pista01p[134] = new Vector3(1823.5623f, -289.02765f, 57.82498f);
        pista01p[135] = new Vector3(1842.8169f, -294.19785f, 59.414562f);
        pista01p[136] = new Vector3(1862.0717f, -299.36813f, 61.004173f);
        pista01p[137] = new Vector3(1881.3262f, -304.53836f, 62.593773f);
        pista01p[138] = new Vector3(1900.5808f, -309.70856f, 64.18336f);
        pista01p[139] = new Vector3(1919.7864f, -315.05005f, 65.77302f);
        pista01p[140] = new Vector3(1938.1428f, -322.77222f, 67.350914f);
        pista01p[141] = new Vector3(1954.9744f, -333.42288f, 68.877525f);
        pista01p[142] = new Vector3(1969.8232f, -346.70987f, 70.31132f);
        pista01p[143] = new Vector3(1982.2952f, -362.26144f, 71.61376f);
        pista01p[144] = new Vector3(1992.0796f, -379.642f, 72.75135f);
        pista01p[145] = new Vector3(1998.9092f, -398.39206f, 73.69336f);
        pista01p[146] = new Vector3(2002.5885f, -418.01416f, 74.4137f);
        pista01p[147] = new Vector3(2002.9885f, -437.98138f, 74.89073f);
        pista01p[148] = new Vector3(2000.1039f, -457.74768f, 75.11179f);
        pista01p[149] = new Vector3(1994.6973f, -476.9998f, 75.12831f);
        // The highest z, about 75.128, holds from index 149 to 154. The largest x, about 2002.99,
        // is at index 147.
        pista01p[150] = new Vector3(1989.0908f, -496.19806f, 75.12832f);
        pista01p[151] = new Vector3(1983.4844f, -515.3961f, 75.12833f);
        pista01p[152] = new Vector3(1977.8777f, -534.59436f, 75.12831f);
        pista01p[153] = new Vector3(1972.2712f, -553.7924f, 75.12831f);
        pista01p[154] = new Vector3(1966.6647f, -572.9905f, 75.1283f);
        pista01p[155] = new Vector3(1959.5952f, -591.6636f, 75.015656f);
        pista01p[156] = new Vector3(1948.8021f, -608.45026f, 74.60508f);
        pista01p[157] = new Vector3(1934.6951f, -622.5559f, 73.90893f);
        pista01p[158] = new Vector3(1917.9497f, -633.3826f, 72.96215f);
        pista01p[159] = new Vector3(1899.3319f, -640.4954f, 71.80928f);
        pista01p[160] = new Vector3(1879.6519f, -643.5802f, 70.50037f);
        pista01p[161] = new Vector3(1859.7722f, -642.44965f, 69.09175f);
        pista01p[162] = new Vector3(1840.5924f, -637.1111f, 67.64626f);
        pista01p[163] = new Vector3(1822.9374f, -627.89014f, 66.22803f);
        pista01p[164] = new Vector3(1805.9773f, -617.38293f, 64.83204f);
        pista01p[165] = new Vector3(1789.0171f, -606.87573f, 63.436047f);
        pista01p[166] = new Vector3(1772.0568f, -596.3684f, 62.040043f);
        pista01p[167] = new Vector3(1755.0967f, -585.8612f, 60.644054f);
        pista01p[168] = new Vector3(1738.1364f, -575.3539f, 59.248055f);
        pista01p[169] = new Vector3(1721.1763f, -564.84674f, 57.85207f);
        pista01p[170] = new Vector3(1704.2161f, -554.33954f, 56.456085f);
        pista01p[171] = new Vector3(1686.6313f, -545.00323f, 54.867027f);
        pista01p[172] = new Vector3(1667.6326f, -539.23535f, 52.757484f);
        pista01p[173] = new Vector3(1647.9209f, -537.3437f, 50.1966f);
        pista01p[174] = new Vector3(1628.271f, -539.3755f, 47.28757f);
        pista01p[175] = new Vector3(1609.4309f, -545.19934f, 44.14598f);
        pista01p[176] = new Vector3(1592.1133f, -554.5926f, 40.890923f);
        pista01p[177] = new Vector3(1576.9968f, -567.22736f, 37.64629f);
        pista01p[178] = new Vector3(1564.6962f, -582.64484f, 34.53902f);
        pista01p[179] = new Vector3(1555.6885f, -600.2361f, 31.69065f);
        pista01p[180] = new Vector3(1548.9692f, -618.8886f, 29.06302f);
        pista01p[181] = new Vector3(1542.3019f, -637.56146f, 26.440779f);
        pista01p[182] = new Vector3(1535.6345f, -656.2343f, 23.818512f);
        pista01p[183] = new Vector3(1528.967f, -674.90717f, 21.196245f);
        pista01p[184] = new Vector3(1522.2999f, -693.57965f, 18.57404f);
        pista01p[185] = new Vector3(1515.6003f, -712.241f, 15.951243f);
        pista01p[186] = new Vector3(1506.8634f, -730.00604f, 13.314344f);
        pista01p[187] = new Vector3(1495.0239f, -745.87933f, 10.718802f);
        pista01p[188] = new Vector3(1480.4667f, -759.3286f, 8.250923f);
        pista01p[189] = new Vector3(1463.6926f, -769.9316f, 5.990796f);
        pista01p[190] = new Vector3(1445.2622f, -777.3694f, 4.009701f);
        pista01p[191] = new Vector3(1425.7697f, -781.40405f, 2.371333f);
        pista01p[192] = new Vector3(1405.8417f, -781.87787f, 1.131656f);
        pista01p[193] = new Vector3(1386.1342f, -778.7368f, 0.336097f);
        pista01p[194] = new Vector3(1367.2992f, -772.1028f, 0.008801f);
        // z is 0 again from index 195 to 217, a second flat stretch at the starting height.
        pista01p[195] = new Vector3(1349.3672f, -763.2472f, 0f);
        pista01p[196] = new Vector3(1331.4639f, -754.3323f, 0f);
        pista01p[197] = new Vector3(1313.5607f, -745.4172f, 0f);
        pista01p[198] = new Vector3(1295.6578f, -736.5023f, 0f);
        pista01p[199] = new Vector3(1277.7546f, -727.5873f, 0f);
        pista01p[200] = new Vector3(1259.8513f, -718.67224f, 0f);
        pista01p[201] = new Vector3(1241.9485f, -709.7573f, 0f);
        pista01p[202] = new Vector3(1224.0479f, -700.83716f, 0f);
        pista01p[203] = new Vector3(1206.9769f, -690.4569f, 0f);
        pista01p[204] = new Vector3(1191.7698f, -677.49994f, 0f);
        pista01p[205] = new Vector3(1178.8193f, -662.28705f, 0f);
        pista01p[206] = new Vector3(1168.4393f, -645.2165f, 0f);
        pista01p[207] = new Vector3(1160.88f, -626.7224f, 0f);
        pista01p[208] = new Vector3(1156.315f, -607.27185f, 0f);
        pista01p[209] = new Vector3(1154.8724f, -587.3454f, 0f);
        pista01p[210] = new Vector3(1156.6129f, -567.4427f, 0f);
        pista01p[211] = new Vector3(1161.4993f, -548.0709f, 0f);
        pista01p[212] = new Vector3(1169.309f, -529.6767f, 0f);
        pista01p[213] = new Vector3(1177.9829f, -511.65543f, 0f);
        pista01p[214] = new Vector3(1186.657f, -493.63416f, 0f);
        pista01p[215] = new Vector3(1195.3308f, -475.61322f, 0f);
        pista01p[216] = new Vector3(1204.0049f, -457.59192f, 0f);
        pista01p[217] = new Vector3(1212.6788f, -439.57062f, 0f);
        // z rises once more from index 218 (0.017473).
        pista01p[218] = new Vector3(1221.2198f, -421.48846f, 0.017473f);
        pista01p[219] = new Vector3(1227.0289f, -402.39038f, 0.381655f);
        pista01p[220] = new Vector3(1228.8741f, -382.52808f, 1.212122f);
        pista01p[221] = new Vector3(1226.6715f, -362.72443f, 2.475283f);
        pista01p[222] = new Vector3(1220.5753f, -343.78223f, 4.112915f);
        pista01p[223] = new Vector3(1210.8477f, -326.45413f, 6.057836f);
        pista01p[224] = new Vector3(1197.874f, -311.4341f, 8.232578f);
        pista01p[225] = new Vector3(1182.1335f, -299.3739f, 10.551815f);
        pista01p[226] = new Vector3(1164.2654f, -290.7881f, 12.920072f);
        pista01p[227] = new Vector3(1145.0845f, -285.6887f, 15.248995f);
        pista01p[228] = new Vector3(1125.7037f, -281.32642f, 17.561237f);
        pista01p[229] = new Vector3(1106.3226f, -276.96405f, 19.87352f);
        pista01p[230] = new Vector3(1086.9415f, -272.60168f, 22.18581f);
        pista01p[231] = new Vector3(1067.5591f, -268.24835f, 24.498085f);
        pista01p[232] = new Vector3(1047.9332f, -265.25363f, 26.812206f);
        pista01p[233] = new Vector3(1028.0853f, -264.71094f, 29.10473f);
        pista01p[234] = new Vector3(1008.31683f, -266.6347f, 31.340685f);
        pista01p[235] = new Vector3(988.92773f, -270.98624f, 33.48634f);
        pista01p[236] = new Vector3(970.20966f, -277.6973f, 35.509483f);
        pista01p[237] = new Vector3(952.4425f, -286.65973f, 37.379993f);
        pista01p[238] = new Vector3(935.89386f, -297.73972f, 39.06969f);
        pista01p[239] = new Vector3(920.81854f, -310.77924f, 40.552307f);
        pista01p[240] = new Vector3(907.4474f, -325.58234f, 41.805073f);
        pista01p[241] = new Vector3(895.98444f, -341.92468f, 42.80884f);
        pista01p[242] = new Vector3(886.36774f, -359.4389f, 43.577797f);
        pista01p[243] = new Vector3(877.06396f, -377.12827f, 44.307407f);
        pista01p[244] = new Vector3(867.7604f, -394.81723f, 45.037003f);
        pista01p[245] = new Vector3(858.45667f, -412.5066f, 45.766617f);
        pista01p[246] = new Vector3(849.1529f, -430.19595f, 46.49622f);
        pista01p[247] = new Vector3(839.8493f, -447.88495f, 47.22581f);
        pista01p[248] = new Vector3(830.54553f, -465.5743f, 47.95542f);
        pista01p[249] = new Vector3(821.2418f, -483.26364f, 48.68502f);
        pista01p[250] = new Vector3(811.93823f, -500.95267f, 49.414616f);
        pista01p[251] = new Vector3(802.63446f, -518.642f, 50.144222f);
        pista01p[252] = new Vector3(793.3307f, -536.33136f, 50.873833f);
        pista01p[253] = new Vector3(784.027f, -554.02075f, 51.603436f);
        pista01p[254] = new Vector3(774.3999f, -571.52856f, 52.333767f);
        pista01p[255] = new Vector3(762.30273f, -587.40643f, 53.062122f);
        pista01p[256] = new Vector3(747.6072f, -600.9159f, 53.768158f);
        pista01p[257] = new Vector3(730.77795f, -611.65344f, 54.430294f);
        pista01p[258] = new Vector3(712.3408f, -619.3159f, 55.028843f);
        pista01p[259] = new Vector3(692.85693f, -623.68854f, 55.546143f);
        pista01p[260] = new Vector3(672.9094f, -624.6346f, 55.96655f);
        pista01p[261] = new Vector3(653.09924f, -622.1006f, 56.276615f);
        pista01p[262] = new Vector3(634.03656f, -616.13916f, 56.46601f);
        pista01p[263] = new Vector3(616.3011f, -606.9504f, 56.52955f);
        pista01p[264] = new Vector3(599.40857f, -596.2428f, 56.52958f);
        pista01p[265] = new Vector3(582.5166f, -585.53455f, 56.529575f);
        pista01p[266] = new Vector3(565.6249f, -574.8265f, 56.52957f);
        pista01p[267] = new Vector3(549.0084f, -563.7128f, 56.50786f);
        pista01p[268] = new Vector3(534.521f, -549.9723f, 56.33736f);
        pista01p[269] = new Vector3(522.99756f, -533.6686f, 56.000637f);
        pista01p[270] = new Vector3(514.8639f, -515.43896f, 55.511444f);
        pista01p[271] = new Vector3(510.38187f, -495.98944f, 54.889988f);
        pista01p[272] = new Vector3(509.6996f, -476.04538f, 54.159885f);
        pista01p[273] = new Vector3(512.8645f, -456.3466f, 53.347713f);
        pista01p[274] = new Vector3(519.7984f, -437.64178f, 52.48333f);
        pista01p[275] = new Vector3(530.2549f, -420.6539f, 51.599632f);
        pista01p[276] = new Vector3(543.4973f, -405.707f, 50.726227f);
        pista01p[277] = new Vector3(557.1625f, -391.1292f, 49.8566f);
        pista01p[278] = new Vector3(570.82776f, -376.55142f, 48.986984f);
        pista01p[279] = new Vector3(584.4927f, -361.97394f, 48.117374f);
        pista01p[280] = new Vector3(598.15796f, -347.39618f, 47.24775f);
        pista01p[281] = new Vector3(611.82324f, -332.8184f, 46.37812f);
        pista01p[282] = new Vector3(625.48816f, -318.24094f, 45.508514f);
        pista01p[283] = new Vector3(639.15344f, -303.66315f, 44.63889f);
        pista01p[284] = new Vector3(652.621f, -288.90808f, 43.774025f);
        pista01p[285] = new Vector3(663.8984f, -272.4407f, 42.967037f);
        pista01p[286] = new Vector3(672.18567f, -254.28003f, 42.25204f);
        pista01p[287] = new Vector3(677.2412f, -234.96451f, 41.65005f);
        pista01p[288] = new Vector3(678.9447f, -215.0669f, 41.17768f);
        pista01p[289] = new Vector3(677.2595f, -195.16513f, 40.848118f);
        pista01p[290] = new Vector3(672.2385f, -175.83171f, 40.67066f);
        pista01p[291] = new Vector3(664.00476f, -157.63226f, 40.651497f);
        pista01p[292] = new Vector3(652.7686f, -141.11807f, 40.792866f);
        pista01p[293] = new Vector3(638.8783f, -126.76584f, 41.08968f);
        pista01p[294] = new Vector3(623.00555f, -114.63089f, 41.45895f);
        pista01p[295] = new Vector3(605.4581f, -105.08429f, 41.750298f);
        pista01p[296] = new Vector3(586.61487f, -98.44833f, 41.951313f);
        pista01p[297] = new Vector3(566.9578f, -94.87851f, 42.057274f);
        pista01p[298] = new Vector3(546.98364f, -94.4458f, 42.066116f);
        pista01p[299] = new Vector3(527.18854f, -97.15042f, 41.977932f);
        pista01p[300] = new Vector3(508.063f, -102.925156f, 41.79492f);
        pista01p[301] = new Vector3(490.09406f, -111.653336f, 41.520805f);
        pista01p[302] = new Vector3(473.74078f, -123.1244f, 41.162205f);
        pista01p[303] = new Vector3(459.41016f, -137.0386f, 40.72848f);
        pista01p[304] = new Vector3(446.39093f, -152.21379f, 40.256042f);
        pista01p[305] = new Vector3(433.3822f, -167.39728f, 39.783356f);
        pista01p[306] = new Vector3(420.37317f, -182.58109f, 39.310646f);
        pista01p[307] = new Vector3(407.36414f, -197.7649f, 38.837944f);
        pista01p[308] = new Vector3(394.3554f, -212.9484f, 38.36525f);
        pista01p[309] = new Vector3(380.50616f, -227.31949f, 37.70455f);
        pista01p[310] = new Vector3(363.82483f, -238.17773f, 36.34229f);
        pista01p[311] = new Vector3(345.0832f, -244.70926f, 34.314163f);
        pista01p[312] = new Vector3(325.3872f, -246.60712f, 31.746721f);
        pista01p[313] = new Vector3(305.8487f, -243.83707f, 28.791277f);
        pista01p[314] = new Vector3(287.55267f, -236.54102f, 25.610962f);
        pista01p[315] = new Vector3(271.56464f, -225.05267f, 22.382921f);
        pista01p[316] = new Vector3(258.84283f, -209.99756f, 19.295153f);
        pista01p[317] = new Vector3(249.55206f, -192.53366f, 16.466677f);
        pista01p[318] = new Vector3(242.41846f, -174.05833f, 13.767617f);
        pista01p[319] = new Vector3(237.59595f, -154.82956f, 11.218359f);
        pista01p[320] = new Vector3(235.15283f, -135.13333f, 8.856455f);
        pista01p[321] = new Vector3(235.12878f, -115.26047f, 6.717123f);
        pista01p[322] = new Vector3(237.50629f, -95.50448f, 4.830186f);
        pista01p[323] = new Vector3(242.25958f, -76.15662f, 3.224388f);
        pista01p[324] = new Vector3(249.30945f, -57.499287f, 1.922198f);
        pista01p[325] = new Vector3(258.56946f, -39.813065f, 0.945145f);
        pista01p[326] = new Vector3(269.8988f, -23.358898f, 0.307228f);
        pista01p[327] = new Vector3(283.13202f, -8.382507f, 0.018349f);
        // z is 0 from index 328 through 347, covering the closing points.
        pista01p[328] = new Vector3(297.70087f, 5.31842f, 0f);
        pista01p[329] = new Vector3(312.35583f, 18.928696f, 0f);
        pista01p[330] = new Vector3(327.01056f, 32.538643f, 0f);
        pista01p[331] = new Vector3(341.66553f, 46.148888f, 0f);
        pista01p[332] = new Vector3(356.3205f, 59.759148f, 0f);
        pista01p[333] = new Vector3(370.79132f, 73.56313f, 0f);
        pista01p[334] = new Vector3(384.88544f, 87.752464f, 0f);
        pista01p[335] = new Vector3(398.5921f, 102.31637f, 0f);
        pista01p[336] = new Vector3(411.90118f, 117.243904f, 0f);
        pista01p[337] = new Vector3(424.80365f, 132.52484f, 0f);
        pista01p[338] = new Vector3(437.28973f, 148.14783f, 0f);
        pista01p[339] = new Vector3(449.35046f, 164.10144f, 0f);
        pista01p[340] = new Vector3(460.9768f, 180.37387f, 0f);
        pista01p[341] = new Vector3(472.16034f, 196.95422f, 0f);
        pista01p[342] = new Vector3(482.89285f, 213.83008f, 0f);
        pista01p[343] = new Vector3(493.16656f, 230.98859f, 0f);
        pista01p[344] = new Vector3(502.9746f, 248.41797f, 0f);
        // Indexes 345 to 347 repeat indexes 0 to 2, the same closing overlap used by the other
        // courses.
        pista01p[345] = new Vector3(509.01086f, 259.66092f, 0f);
        pista01p[346] = new Vector3(518.4321f, 277.3029f, 0f);
        pista01p[347] = new Vector3(527.85345f, 294.94485f, 0f);

        // Same remap. Index 0 (509.01086, 259.66092, 0) becomes (-509.01086, 0, -259.66092).
        float temp = 0;
        for (int i = 0; i < pista01p.Length; i++)
        {
            pista01p[i].x = -pista01p[i].x;
            temp = pista01p[i].y;
            pista01p[i].y = pista01p[i].z;
            pista01p[i].z = -temp;
        }

        // Builds the spline from the remapped 348 points and replaces the previous path.
        path = new GoSpline(pista01p, false);
        path.buildPath();
    }

    /// <summary>
    /// Builds the level 6 path: the level 5 points reversed, so entry i equals level 5's entry 347
    /// − i. The remap and spline steps are the same.
    /// </summary>
    private static void iniciaPista06()
    {
        // Must be 348 long so that index 347 lines up with level 5's index 0.
        pista01p = new Vector3[348];

        // Written from index 347 downward. Order is irrelevant once every slot is filled.
        pista01p[347] = new Vector3(509.01086f, 259.66092f, 0f);
        pista01p[346] = new Vector3(518.4321f, 277.3029f, 0f);
        pista01p[345] = new Vector3(527.85345f, 294.94485f, 0f);
        pista01p[344] = new Vector3(537.2748f, 312.58682f, 0f);
        pista01p[343] = new Vector3(546.6961f, 330.22876f, 0f);
        pista01p[342] = new Vector3(556.11743f, 347.87073f, 0f);
        pista01p[341] = new Vector3(565.5388f, 365.5127f, 0f);
        pista01p[340] = new Vector3(574.9601f, 383.15466f, 0f);
        pista01p[339] = new Vector3(584.3815f, 400.79663f, 0f);
        pista01p[338] = new Vector3(594.9994f, 417.70468f, 0.208425f);
        pista01p[337] = new Vector3(609.01636f, 431.88474f, 1.053922f);
        pista01p[336] = new Vector3(625.82587f, 442.54205f, 2.512653f);
        pista01p[335] = new Vector3(644.5414f, 449.18326f, 4.50282f);
        pista01p[334] = new Vector3(664.2137f, 451.53616f, 6.918984f);
        pista01p[333] = new Vector3(683.8777f, 449.47647f, 9.643218f);
        pista01p[332] = new Vector3(702.5452f, 443.0435f, 12.543139f);
        pista01p[331] = new Vector3(719.244f, 432.5155f, 15.471676f);
        pista01p[330] = new Vector3(733.3742f, 418.67853f, 18.295052f);
        pista01p[329] = new Vector3(746.86475f, 404.17877f, 21.080957f);
        pista01p[328] = new Vector3(760.35535f, 389.679f, 23.866838f);
        pista01p[327] = new Vector3(773.84595f, 375.17923f, 26.652737f);
        pista01p[326] = new Vector3(787.9437f, 361.322f, 29.52779f);
        pista01p[325] = new Vector3(804.79663f, 351.16553f, 32.78539f);
        pista01p[324] = new Vector3(823.66254f, 345.7112f, 36.26661f);
        pista01p[323] = new Vector3(843.29895f, 345.23886f, 39.74436f);
        pista01p[322] = new Vector3(862.4707f, 349.6857f, 43.002495f);
        pista01p[321] = new Vector3(879.9898f, 358.7917f, 45.838703f);
        pista01p[320] = new Vector3(894.69946f, 372.0757f, 48.062317f);
        pista01p[319] = new Vector3(905.61487f, 388.70566f, 49.52288f);
        pista01p[318] = new Vector3(913.1595f, 407.20395f, 50.336452f);
        pista01p[317] = new Vector3(920.4481f, 425.81284f, 51.10177f);
        pista01p[316] = new Vector3(927.7369f, 444.42166f, 51.86709f);
        pista01p[315] = new Vector3(935.0256f, 463.03055f, 52.632404f);
        pista01p[314] = new Vector3(942.3169f, 481.63834f, 53.39759f);
        pista01p[313] = new Vector3(951.35767f, 499.43204f, 54.071087f);
        pista01p[312] = new Vector3(963.60815f, 515.1942f, 54.548313f);
        pista01p[311] = new Vector3(978.63885f, 528.33856f, 54.8108f);
        pista01p[310] = new Vector3(995.8802f, 538.41486f, 54.851067f);
        pista01p[309] = new Vector3(1014.6994f, 545.09546f, 54.66984f);
        pista01p[308] = new Vector3(1034.4321f, 548.1405f, 54.273327f);
        pista01p[307] = new Vector3(1054.3793f, 547.4145f, 53.674118f);
        pista01p[306] = new Vector3(1073.8168f, 542.9057f, 52.891983f);
        pista01p[305] = new Vector3(1092.0375f, 534.7862f, 51.955795f);
        pista01p[304] = new Vector3(1109.2225f, 524.60614f, 50.941296f);
        pista01p[303] = new Vector3(1126.3915f, 514.39844f, 49.925804f);
        pista01p[302] = new Vector3(1143.5603f, 504.1907f, 48.910316f);
        pista01p[301] = new Vector3(1160.7291f, 493.983f, 47.89483f);
        pista01p[300] = new Vector3(1177.8982f, 483.77518f, 46.879333f);
        pista01p[299] = new Vector3(1194.9087f, 473.3163f, 45.856983f);
        pista01p[298] = new Vector3(1210.0586f, 460.3527f, 44.77493f);
        pista01p[297] = new Vector3(1222.4109f, 444.70364f, 43.653904f);
        pista01p[296] = new Vector3(1231.5087f, 426.9627f, 42.536076f);
        pista01p[295] = new Vector3(1237.049f, 407.80713f, 41.462723f);
        pista01p[294] = new Vector3(1238.8607f, 387.94476f, 40.472454f);
        pista01p[293] = new Vector3(1236.8628f, 368.09512f, 39.601646f);
        pista01p[292] = new Vector3(1231.0831f, 348.99472f, 38.884033f);
        pista01p[291] = new Vector3(1221.7119f, 331.36996f, 38.34784f);
        pista01p[290] = new Vector3(1209.2856f, 315.72668f, 38.000095f);
        pista01p[289] = new Vector3(1196.157f, 300.64206f, 37.700535f);
        pista01p[288] = new Vector3(1183.0282f, 285.55737f, 37.40097f);
        pista01p[287] = new Vector3(1169.8995f, 270.4727f, 37.101406f);
        pista01p[286] = new Vector3(1156.7708f, 255.388f, 36.801838f);
        pista01p[285] = new Vector3(1143.6421f, 240.30338f, 36.502274f);
        pista01p[284] = new Vector3(1130.5134f, 225.21869f, 36.20271f);
        pista01p[283] = new Vector3(1117.5333f, 210.01016f, 35.88559f);
        pista01p[282] = new Vector3(1106.9344f, 193.09686f, 35.307148f);
        pista01p[281] = new Vector3(1099.829f, 174.45786f, 34.400448f);
        pista01p[280] = new Vector3(1096.4828f, 154.8085f, 33.20067f);
        pista01p[279] = new Vector3(1096.9747f, 134.89807f, 31.756447f);
        pista01p[278] = new Vector3(1101.256f, 115.46183f, 30.122911f);
        pista01p[277] = new Vector3(1109.1892f, 97.22167f, 28.35946f);
        pista01p[276] = new Vector3(1120.5111f, 80.876076f, 26.53124f);
        pista01p[275] = new Vector3(1134.8146f, 67.06342f, 24.70759f);
        pista01p[274] = new Vector3(1151.4606f, 56.156944f, 22.952646f);
        pista01p[273] = new Vector3(1168.6732f, 46.119614f, 21.226141f);
        pista01p[272] = new Vector3(1185.8857f, 36.082306f, 19.499636f);
        pista01p[271] = new Vector3(1203.0983f, 26.044983f, 17.77313f);
        pista01p[270] = new Vector3(1220.3108f, 16.007698f, 16.046629f);
        pista01p[269] = new Vector3(1237.5233f, 5.970375f, 14.320122f);
        pista01p[268] = new Vector3(1254.7358f, -4.066952f, 12.593616f);
        pista01p[267] = new Vector3(1271.9485f, -14.104271f, 10.86711f);
        pista01p[266] = new Vector3(1289.843f, -22.808292f, 9.13405f);
        pista01p[265] = new Vector3(1309.001f, -28.188473f, 7.419367f);
        pista01p[264] = new Vector3(1328.8214f, -30.02525f, 5.778656f);
        pista01p[263] = new Vector3(1348.6616f, -28.292187f, 4.263947f);
        pista01p[262] = new Vector3(1367.8945f, -23.074291f, 2.922009f);
        pista01p[261] = new Vector3(1385.9191f, -14.54311f, 1.794503f);
        pista01p[260] = new Vector3(1402.1582f, -2.948368f, 0.918354f);
        pista01p[259] = new Vector3(1416.0751f, 11.365379f, 0.323906f);
        pista01p[258] = new Vector3(1427.2069f, 27.945908f, 0.031781f);
        // Index 257 (z 0) is level 5's index 90 (347 − 90 = 257). The flat mid-lap stretch of
        // level 5 sits at 235 to 257 here.
        pista01p[257] = new Vector3(1435.7378f, 46.028175f, 0f);
        pista01p[256] = new Vector3(1443.9401f, 64.268776f, 0f);
        pista01p[255] = new Vector3(1452.1423f, 82.50938f, 0f);
        pista01p[254] = new Vector3(1460.3447f, 100.75019f, 0f);
        pista01p[253] = new Vector3(1468.547f, 118.99099f, 0f);
        pista01p[252] = new Vector3(1476.9437f, 137.13904f, 0f);
        pista01p[251] = new Vector3(1487.9767f, 153.78046f, 0f);
        pista01p[250] = new Vector3(1502.0964f, 167.89682f, 0f);
        pista01p[249] = new Vector3(1518.7354f, 178.93402f, 0f);
        pista01p[248] = new Vector3(1537.2153f, 186.49689f, 0f);
        pista01p[247] = new Vector3(1556.8135f, 190.32141f, 0f);
        pista01p[246] = new Vector3(1576.7806f, 190.24966f, 0f);
        pista01p[245] = new Vector3(1596.338f, 186.22778f, 0f);
        pista01p[244] = new Vector3(1614.7046f, 178.3971f, 0f);
        pista01p[243] = new Vector3(1631.3317f, 167.3135f, 0f);
        pista01p[242] = new Vector3(1647.5122f, 155.55826f, 0f);
        pista01p[241] = new Vector3(1663.6929f, 143.80304f, 0f);
        pista01p[240] = new Vector3(1679.8737f, 132.04764f, 0f);
        pista01p[239] = new Vector3(1696.0542f, 120.29243f, 0f);
        pista01p[238] = new Vector3(1712.2349f, 108.53698f, 0f);
        pista01p[237] = new Vector3(1728.4155f, 96.78173f, 0f);
        pista01p[236] = new Vector3(1744.5961f, 85.02647f, 0f);
        pista01p[235] = new Vector3(1760.7769f, 73.271065f, 0f);
        pista01p[234] = new Vector3(1776.7365f, 61.227463f, 0.057107f);
        pista01p[233] = new Vector3(1790.9371f, 47.18187f, 0.531513f);
        pista01p[232] = new Vector3(1802.7799f, 31.11901f, 1.480512f);
        pista01p[231] = new Vector3(1811.9749f, 13.436539f, 2.880304f);
        pista01p[230] = new Vector3(1818.3092f, -5.42551f, 4.694571f);
        pista01p[229] = new Vector3(1821.6512f, -25.002388f, 6.876363f);
        pista01p[228] = new Vector3(1821.9172f, -44.823524f, 9.373557f);
        pista01p[227] = new Vector3(1819.0793f, -64.40775f, 12.127496f);
        pista01p[226] = new Vector3(1813.1941f, -83.271774f, 15.071484f);
        pista01p[225] = new Vector3(1804.4055f, -100.95089f, 18.133068f);
        pista01p[224] = new Vector3(1793.4478f, -117.38776f, 21.23711f);
        pista01p[223] = new Vector3(1782.3047f, -133.70282f, 24.34281f);
        pista01p[222] = new Vector3(1771.1611f, -150.01796f, 27.448528f);
        pista01p[221] = new Vector3(1761.0536f, -166.93124f, 30.706484f);
        pista01p[220] = new Vector3(1754.8593f, -185.53561f, 34.421f);
        pista01p[219] = new Vector3(1753.072f, -205.00421f, 38.432816f);
        pista01p[218] = new Vector3(1755.722f, -224.35593f, 42.538155f);
        pista01p[217] = new Vector3(1762.6189f, -242.65479f, 46.5368f);
        pista01p[216] = new Vector3(1773.4316f, -259.0187f, 50.23605f);
        pista01p[215] = new Vector3(1787.6826f, -272.6163f, 53.449844f);
        pista01p[214] = new Vector3(1804.7001f, -282.72354f, 56.009384f);
        pista01p[213] = new Vector3(1823.5623f, -289.02765f, 57.82498f);
        pista01p[212] = new Vector3(1842.8169f, -294.19785f, 59.414562f);
        pista01p[211] = new Vector3(1862.0717f, -299.36813f, 61.004173f);
        pista01p[210] = new Vector3(1881.3262f, -304.53836f, 62.593773f);
        pista01p[209] = new Vector3(1900.5808f, -309.70856f, 64.18336f);
        pista01p[208] = new Vector3(1919.7864f, -315.05005f, 65.77302f);
        pista01p[207] = new Vector3(1938.1428f, -322.77222f, 67.350914f);
        pista01p[206] = new Vector3(1954.9744f, -333.42288f, 68.877525f);
        pista01p[205] = new Vector3(1969.8232f, -346.70987f, 70.31132f);
        pista01p[204] = new Vector3(1982.2952f, -362.26144f, 71.61376f);
        pista01p[203] = new Vector3(1992.0796f, -379.642f, 72.75135f);
        pista01p[202] = new Vector3(1998.9092f, -398.39206f, 73.69336f);
        pista01p[201] = new Vector3(2002.5885f, -418.01416f, 74.4137f);
        pista01p[200] = new Vector3(2002.9885f, -437.98138f, 74.89073f);
        pista01p[199] = new Vector3(2000.1039f, -457.74768f, 75.11179f);
        pista01p[198] = new Vector3(1994.6973f, -476.9998f, 75.12831f);
        pista01p[197] = new Vector3(1989.0908f, -496.19806f, 75.12832f);
        pista01p[196] = new Vector3(1983.4844f, -515.3961f, 75.12833f);
        pista01p[195] = new Vector3(1977.8777f, -534.59436f, 75.12831f);
        // Index 194 holds z 75.12831, from the peak plateau that spans indexes 149 to 154 in level
        // 5.
        pista01p[194] = new Vector3(1972.2712f, -553.7924f, 75.12831f);
        pista01p[193] = new Vector3(1966.6647f, -572.9905f, 75.1283f);
        pista01p[192] = new Vector3(1959.5952f, -591.6636f, 75.015656f);
        pista01p[191] = new Vector3(1948.8021f, -608.45026f, 74.60508f);
        pista01p[190] = new Vector3(1934.6951f, -622.5559f, 73.90893f);
        pista01p[189] = new Vector3(1917.9497f, -633.3826f, 72.96215f);
        pista01p[188] = new Vector3(1899.3319f, -640.4954f, 71.80928f);
        pista01p[187] = new Vector3(1879.6519f, -643.5802f, 70.50037f);
        pista01p[186] = new Vector3(1859.7722f, -642.44965f, 69.09175f);
        pista01p[185] = new Vector3(1840.5924f, -637.1111f, 67.64626f);
        pista01p[184] = new Vector3(1822.9374f, -627.89014f, 66.22803f);
        pista01p[183] = new Vector3(1805.9773f, -617.38293f, 64.83204f);
        pista01p[182] = new Vector3(1789.0171f, -606.87573f, 63.436047f);
        pista01p[181] = new Vector3(1772.0568f, -596.3684f, 62.040043f);
        pista01p[180] = new Vector3(1755.0967f, -585.8612f, 60.644054f);
        pista01p[179] = new Vector3(1738.1364f, -575.3539f, 59.248055f);
        pista01p[178] = new Vector3(1721.1763f, -564.84674f, 57.85207f);
        pista01p[177] = new Vector3(1704.2161f, -554.33954f, 56.456085f);
        pista01p[176] = new Vector3(1686.6313f, -545.00323f, 54.867027f);
        pista01p[175] = new Vector3(1667.6326f, -539.23535f, 52.757484f);
        pista01p[174] = new Vector3(1647.9209f, -537.3437f, 50.1966f);
        pista01p[173] = new Vector3(1628.271f, -539.3755f, 47.28757f);
        pista01p[172] = new Vector3(1609.4309f, -545.19934f, 44.14598f);
        pista01p[171] = new Vector3(1592.1133f, -554.5926f, 40.890923f);
        pista01p[170] = new Vector3(1576.9968f, -567.22736f, 37.64629f);
        pista01p[169] = new Vector3(1564.6962f, -582.64484f, 34.53902f);
        pista01p[168] = new Vector3(1555.6885f, -600.2361f, 31.69065f);
        pista01p[167] = new Vector3(1548.9692f, -618.8886f, 29.06302f);
        pista01p[166] = new Vector3(1542.3019f, -637.56146f, 26.440779f);
        pista01p[165] = new Vector3(1535.6345f, -656.2343f, 23.818512f);
        pista01p[164] = new Vector3(1528.967f, -674.90717f, 21.196245f);
        pista01p[163] = new Vector3(1522.2999f, -693.57965f, 18.57404f);
        pista01p[162] = new Vector3(1515.6003f, -712.241f, 15.951243f);
        pista01p[161] = new Vector3(1506.8634f, -730.00604f, 13.314344f);
        pista01p[160] = new Vector3(1495.0239f, -745.87933f, 10.718802f);
        pista01p[159] = new Vector3(1480.4667f, -759.3286f, 8.250923f);
        pista01p[158] = new Vector3(1463.6926f, -769.9316f, 5.990796f);
        pista01p[157] = new Vector3(1445.2622f, -777.3694f, 4.009701f);
        pista01p[156] = new Vector3(1425.7697f, -781.40405f, 2.371333f);
        pista01p[155] = new Vector3(1405.8417f, -781.87787f, 1.131656f);
        pista01p[154] = new Vector3(1386.1342f, -778.7368f, 0.336097f);
        pista01p[153] = new Vector3(1367.2992f, -772.1028f, 0.008801f);
        pista01p[152] = new Vector3(1349.3672f, -763.2472f, 0f);
        pista01p[151] = new Vector3(1331.4639f, -754.3323f, 0f);
        pista01p[150] = new Vector3(1313.5607f, -745.4172f, 0f);
        pista01p[149] = new Vector3(1295.6578f, -736.5023f, 0f);
        pista01p[148] = new Vector3(1277.7546f, -727.5873f, 0f);
        pista01p[147] = new Vector3(1259.8513f, -718.67224f, 0f);
        pista01p[146] = new Vector3(1241.9485f, -709.7573f, 0f);
        pista01p[145] = new Vector3(1224.0479f, -700.83716f, 0f);
        pista01p[144] = new Vector3(1206.9769f, -690.4569f, 0f);
        pista01p[143] = new Vector3(1191.7698f, -677.49994f, 0f);
        pista01p[142] = new Vector3(1178.8193f, -662.28705f, 0f);
        pista01p[141] = new Vector3(1168.4393f, -645.2165f, 0f);
        pista01p[140] = new Vector3(1160.88f, -626.7224f, 0f);
        pista01p[139] = new Vector3(1156.315f, -607.27185f, 0f);
        pista01p[138] = new Vector3(1154.8724f, -587.3454f, 0f);
        pista01p[137] = new Vector3(1156.6129f, -567.4427f, 0f);
        pista01p[136] = new Vector3(1161.4993f, -548.0709f, 0f);
        pista01p[135] = new Vector3(1169.309f, -529.6767f, 0f);
        pista01p[134] = new Vector3(1177.9829f, -511.65543f, 0f);
        pista01p[133] = new Vector3(1186.657f, -493.63416f, 0f);
        pista01p[132] = new Vector3(1195.3308f, -475.61322f, 0f);
        pista01p[131] = new Vector3(1204.0049f, -457.59192f, 0f);
        pista01p[130] = new Vector3(1212.6788f, -439.57062f, 0f);
        pista01p[129] = new Vector3(1221.2198f, -421.48846f, 0.017473f);
        pista01p[128] = new Vector3(1227.0289f, -402.39038f, 0.381655f);
        pista01p[127] = new Vector3(1228.8741f, -382.52808f, 1.212122f);
        pista01p[126] = new Vector3(1226.6715f, -362.72443f, 2.475283f);
        pista01p[125] = new Vector3(1220.5753f, -343.78223f, 4.112915f);
        pista01p[124] = new Vector3(1210.8477f, -326.45413f, 6.057836f);
        pista01p[123] = new Vector3(1197.874f, -311.4341f, 8.232578f);
        pista01p[122] = new Vector3(1182.1335f, -299.3739f, 10.551815f);
        pista01p[121] = new Vector3(1164.2654f, -290.7881f, 12.920072f);
        pista01p[120] = new Vector3(1145.0845f, -285.6887f, 15.248995f);
        pista01p[119] = new Vector3(1125.7037f, -281.32642f, 17.561237f);
        pista01p[118] = new Vector3(1106.3226f, -276.96405f, 19.87352f);
        pista01p[117] = new Vector3(1086.9415f, -272.60168f, 22.18581f);
        pista01p[116] = new Vector3(1067.5591f, -268.24835f, 24.498085f);
        pista01p[115] = new Vector3(1047.9332f, -265.25363f, 26.812206f);
        pista01p[114] = new Vector3(1028.0853f, -264.71094f, 29.10473f);
        pista01p[113] = new Vector3(1008.31683f, -266.6347f, 31.340685f);
        pista01p[112] = new Vector3(988.92773f, -270.98624f, 33.48634f);
        pista01p[111] = new Vector3(970.20966f, -277.6973f, 35.509483f);
        pista01p[110] = new Vector3(952.4425f, -286.65973f, 37.379993f);
        pista01p[109] = new Vector3(935.89386f, -297.73972f, 39.06969f);
        pista01p[108] = new Vector3(920.81854f, -310.77924f, 40.552307f);
        pista01p[107] = new Vector3(907.4474f, -325.58234f, 41.805073f);
        pista01p[106] = new Vector3(895.98444f, -341.92468f, 42.80884f);
        pista01p[105] = new Vector3(886.36774f, -359.4389f, 43.577797f);
        pista01p[104] = new Vector3(877.06396f, -377.12827f, 44.307407f);
        pista01p[103] = new Vector3(867.7604f, -394.81723f, 45.037003f);
        pista01p[102] = new Vector3(858.45667f, -412.5066f, 45.766617f);
        pista01p[101] = new Vector3(849.1529f, -430.19595f, 46.49622f);
        pista01p[100] = new Vector3(839.8493f, -447.88495f, 47.22581f);
        pista01p[99] = new Vector3(830.54553f, -465.5743f, 47.95542f);
        pista01p[98] = new Vector3(821.2418f, -483.26364f, 48.68502f);
        pista01p[97] = new Vector3(811.93823f, -500.95267f, 49.414616f);
        pista01p[96] = new Vector3(802.63446f, -518.642f, 50.144222f);
        pista01p[95] = new Vector3(793.3307f, -536.33136f, 50.873833f);
        pista01p[94] = new Vector3(784.027f, -554.02075f, 51.603436f);
        pista01p[93] = new Vector3(774.3999f, -571.52856f, 52.333767f);
        pista01p[92] = new Vector3(762.30273f, -587.40643f, 53.062122f);
        pista01p[91] = new Vector3(747.6072f, -600.9159f, 53.768158f);
        pista01p[90] = new Vector3(730.77795f, -611.65344f, 54.430294f);
        pista01p[89] = new Vector3(712.3408f, -619.3159f, 55.028843f);
        pista01p[88] = new Vector3(692.85693f, -623.68854f, 55.546143f);
        pista01p[87] = new Vector3(672.9094f, -624.6346f, 55.96655f);
        pista01p[86] = new Vector3(653.09924f, -622.1006f, 56.276615f);
        pista01p[85] = new Vector3(634.03656f, -616.13916f, 56.46601f);
        pista01p[84] = new Vector3(616.3011f, -606.9504f, 56.52955f);
        pista01p[83] = new Vector3(599.40857f, -596.2428f, 56.52958f);
        pista01p[82] = new Vector3(582.5166f, -585.53455f, 56.529575f);
        pista01p[81] = new Vector3(565.6249f, -574.8265f, 56.52957f);
        pista01p[80] = new Vector3(549.0084f, -563.7128f, 56.50786f);
        pista01p[79] = new Vector3(534.521f, -549.9723f, 56.33736f);
        pista01p[78] = new Vector3(522.99756f, -533.6686f, 56.000637f);
        pista01p[77] = new Vector3(514.8639f, -515.43896f, 55.511444f);
        pista01p[76] = new Vector3(510.38187f, -495.98944f, 54.889988f);
        pista01p[75] = new Vector3(509.6996f, -476.04538f, 54.159885f);
        pista01p[74] = new Vector3(512.8645f, -456.3466f, 53.347713f);
        pista01p[73] = new Vector3(519.7984f, -437.64178f, 52.48333f);
        pista01p[72] = new Vector3(530.2549f, -420.6539f, 51.599632f);
        pista01p[71] = new Vector3(543.4973f, -405.707f, 50.726227f);
        pista01p[70] = new Vector3(557.1625f, -391.1292f, 49.8566f);
        pista01p[69] = new Vector3(570.82776f, -376.55142f, 48.986984f);
        pista01p[68] = new Vector3(584.4927f, -361.97394f, 48.117374f);
        pista01p[67] = new Vector3(598.15796f, -347.39618f, 47.24775f);
        pista01p[66] = new Vector3(611.82324f, -332.8184f, 46.37812f);
        pista01p[65] = new Vector3(625.48816f, -318.24094f, 45.508514f);
        pista01p[64] = new Vector3(639.15344f, -303.66315f, 44.63889f);
        pista01p[63] = new Vector3(652.621f, -288.90808f, 43.774025f);
        pista01p[62] = new Vector3(663.8984f, -272.4407f, 42.967037f);
        pista01p[61] = new Vector3(672.18567f, -254.28003f, 42.25204f);
        pista01p[60] = new Vector3(677.2412f, -234.96451f, 41.65005f);
        pista01p[59] = new Vector3(678.9447f, -215.0669f, 41.17768f);
        pista01p[58] = new Vector3(677.2595f, -195.16513f, 40.848118f);
        pista01p[57] = new Vector3(672.2385f, -175.83171f, 40.67066f);
        pista01p[56] = new Vector3(664.00476f, -157.63226f, 40.651497f);
        pista01p[55] = new Vector3(652.7686f, -141.11807f, 40.792866f);
        pista01p[54] = new Vector3(638.8783f, -126.76584f, 41.08968f);
        pista01p[53] = new Vector3(623.00555f, -114.63089f, 41.45895f);
        pista01p[52] = new Vector3(605.4581f, -105.08429f, 41.750298f);
        pista01p[51] = new Vector3(586.61487f, -98.44833f, 41.951313f);
        pista01p[50] = new Vector3(566.9578f, -94.87851f, 42.057274f);
        pista01p[49] = new Vector3(546.98364f, -94.4458f, 42.066116f);
        pista01p[48] = new Vector3(527.18854f, -97.15042f, 41.977932f);
        pista01p[47] = new Vector3(508.063f, -102.925156f, 41.79492f);
        pista01p[46] = new Vector3(490.09406f, -111.653336f, 41.520805f);
        pista01p[45] = new Vector3(473.74078f, -123.1244f, 41.162205f);
        pista01p[44] = new Vector3(459.41016f, -137.0386f, 40.72848f);
        pista01p[43] = new Vector3(446.39093f, -152.21379f, 40.256042f);
        pista01p[42] = new Vector3(433.3822f, -167.39728f, 39.783356f);
        pista01p[41] = new Vector3(420.37317f, -182.58109f, 39.310646f);
        pista01p[40] = new Vector3(407.36414f, -197.7649f, 38.837944f);
        pista01p[39] = new Vector3(394.3554f, -212.9484f, 38.36525f);
        pista01p[38] = new Vector3(380.50616f, -227.31949f, 37.70455f);
        pista01p[37] = new Vector3(363.82483f, -238.17773f, 36.34229f);
        pista01p[36] = new Vector3(345.0832f, -244.70926f, 34.314163f);
        pista01p[35] = new Vector3(325.3872f, -246.60712f, 31.746721f);
        pista01p[34] = new Vector3(305.8487f, -243.83707f, 28.791277f);
        pista01p[33] = new Vector3(287.55267f, -236.54102f, 25.610962f);
        pista01p[32] = new Vector3(271.56464f, -225.05267f, 22.382921f);
        pista01p[31] = new Vector3(258.84283f, -209.99756f, 19.295153f);
        pista01p[30] = new Vector3(249.55206f, -192.53366f, 16.466677f);
        pista01p[29] = new Vector3(242.41846f, -174.05833f, 13.767617f);
        pista01p[28] = new Vector3(237.59595f, -154.82956f, 11.218359f);
        pista01p[27] = new Vector3(235.15283f, -135.13333f, 8.856455f);
        pista01p[26] = new Vector3(235.12878f, -115.26047f, 6.717123f);
        pista01p[25] = new Vector3(237.50629f, -95.50448f, 4.830186f);
        pista01p[24] = new Vector3(242.25958f, -76.15662f, 3.224388f);
        pista01p[23] = new Vector3(249.30945f, -57.499287f, 1.922198f);
        pista01p[22] = new Vector3(258.56946f, -39.813065f, 0.945145f);
        pista01p[21] = new Vector3(269.8988f, -23.358898f, 0.307228f);
        pista01p[20] = new Vector3(283.13202f, -8.382507f, 0.018349f);
        pista01p[19] = new Vector3(297.70087f, 5.31842f, 0f);
        pista01p[18] = new Vector3(312.35583f, 18.928696f, 0f);
        pista01p[17] = new Vector3(327.01056f, 32.538643f, 0f);
        pista01p[16] = new Vector3(341.66553f, 46.148888f, 0f);
        pista01p[15] = new Vector3(356.3205f, 59.759148f, 0f);
        pista01p[14] = new Vector3(370.79132f, 73.56313f, 0f);
        pista01p[13] = new Vector3(384.88544f, 87.752464f, 0f);
        pista01p[12] = new Vector3(398.5921f, 102.31637f, 0f);
        pista01p[11] = new Vector3(411.90118f, 117.243904f, 0f);
        pista01p[10] = new Vector3(424.80365f, 132.52484f, 0f);
        pista01p[9] = new Vector3(437.28973f, 148.14783f, 0f);
        pista01p[8] = new Vector3(449.35046f, 164.10144f, 0f);
        pista01p[7] = new Vector3(460.9768f, 180.37387f, 0f);
        pista01p[6] = new Vector3(472.16034f, 196.95422f, 0f);
        pista01p[5] = new Vector3(482.89285f, 213.83008f, 0f);
        pista01p[4] = new Vector3(493.16656f, 230.98859f, 0f);
        pista01p[3] = new Vector3(502.9746f, 248.41797f, 0f);
        pista01p[2] = new Vector3(509.01086f, 259.66092f, 0f);
        pista01p[1] = new Vector3(518.4321f, 277.3029f, 0f);
        // Index 0 gets level 5's index 347 (527.85345, 294.94485, 0), which equals level 5's index
        // 2.
        pista01p[0] = new Vector3(527.85345f, 294.94485f, 0f);

        // Same remap. Index 0 becomes (-527.85345, 0, -294.94485).
        float temp = 0;
        for (int i = 0; i < pista01p.Length; i++)
        {
            pista01p[i].x = -pista01p[i].x;
            temp = pista01p[i].y;
            pista01p[i].y = pista01p[i].z;
            pista01p[i].z = -temp;
        }

        // Replaces path with the reversed level 5 course. Like the other builders, it leaves
        // pista01p holding the remapped points.
        path = new GoSpline(pista01p, false);
        path.buildPath();
    }
}
