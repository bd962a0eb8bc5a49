using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part. Each scene's objects are built here as the scene files would
/// hold them (art is a blank placeholder: an empty object with the component the scripts look up),
/// then the first scene loads, the frames step and the player's input comes from standard input:
/// wait SECONDS, click COMPONENT METHOD [NUMBER], press KEY, release KEY, show.
/// </summary>
public static class ejemplo {

	public const float CUADRO = 1f / 30f;
	public const string PRIMERA_ESCENA = "inicio";

	static readonly List<Component> creados = new List<Component>();

	public static void Main() {
		registra();
		Host.LoadFirstScene(PRIMERA_ESCENA);
		string linea;
		while ((linea = Console.ReadLine()) != null) {
			comando(linea);
		}
	}

	public static void registra() {
		Host.RegisterScene(PRIMERA_ESCENA, inicio);
		Host.RegisterScene("menu", menu);
		Host.RegisterScene("ranking", ranking);
		Host.RegisterScene("hud", hud);
		for (int i = 1; i <= 6; i++) {
			int n = i;
			Host.RegisterScene("stage0" + n, etapa);
			Host.RegisterPrefab("cars/car" + n, () => auto(n));
		}
	}

	public static void comando(string linea) {
		string[] p = linea.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0 || p[0].StartsWith("#")) {
			return;
		}
		switch (p[0]) {
			case "wait":
				espera(float.Parse(p[1], CultureInfo.InvariantCulture));
				break;
			case "click":
				click(p[1], p[2], p.Length > 3 ? new object[] { int.Parse(p[3]) } : null);
				break;
			case "press":
			case "release":
				Host.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), p[1]), p[0] == "press");
				break;
			case "show":
				muestra();
				break;
			default:
				Console.WriteLine("unknown command: " + linea);
				break;
		}
	}

	public static void espera(float segundos) {
		for (int i = 0; i < Math.Round(segundos / CUADRO); i++) {
			Host.Frame(CUADRO);
		}
	}

	/// <summary>The live components this host built, of type T, on active objects.</summary>
	public static IEnumerable<T> vivos<T>() where T : Component {
		creados.RemoveAll(c => c == null);
		return creados.OfType<T>().Where(c => c.gameObject.activeInHierarchy).ToList();
	}

	/// <summary>As a UI button's click: that public method of the active, enabled component of that type.</summary>
	static void click(string componente, string metodo, object[] args) {
		Behaviour b = vivos<Behaviour>().FirstOrDefault(c => c.GetType().Name == componente && c.enabled);
		if (b == null) {
			Console.WriteLine("click: no active " + componente);
			return;
		}
		try {
			b.GetType().GetMethod(metodo).Invoke(b, args);
		}
		catch (TargetInvocationException e) {
			Console.WriteLine(e.InnerException);
		}
	}

	/// <summary>Each enabled canvas with its active texts and enabled images and buttons, then each enabled camera.</summary>
	static void muestra() {
		foreach (Canvas c in vivos<Canvas>().Where(c => c.enabled)) {
			Console.WriteLine("[" + c.name + "]");
			foreach (Text t in c.GetComponentsInChildren<Text>().Where(t => t.enabled)) {
				Console.WriteLine("  " + t.name + ": " + t.text);
			}
			string imagenes = string.Join(", ", c.GetComponentsInChildren<Image>().Where(i => i.enabled).Select(i => i.name));
			string botones = string.Join(", ", c.GetComponentsInChildren<Button>().Where(i => i.enabled).Select(i => i.name));
			Console.WriteLine("  images: " + imagenes + "; buttons: " + botones);
		}
		foreach (Camera c in vivos<Camera>().Where(c => c.enabled)) {
			Console.WriteLine("camera " + c.name + " at " + c.transform.position + ", heading " + c.transform.rotation.eulerAngles.y.ToString("F0", CultureInfo.InvariantCulture));
		}
	}

	static T pon<T>(GameObject go) where T : Component, new() {
		T c = go.AddComponent<T>();
		creados.Add(c);
		return c;
	}

	static GameObject obj(string nombre, GameObject padre = null, Vector3 lugar = default(Vector3)) {
		GameObject go = new GameObject(nombre);
		if (padre != null) {
			go.transform.parent = padre.transform;
		}
		go.transform.localPosition = lugar;
		return go;
	}

	static GameObject ui(string nombre, Component padre) {
		GameObject go = new GameObject(nombre, typeof(RectTransform));
		go.transform.parent = padre.transform;
		return go;
	}

	static Canvas canvas(string nombre) { return pon<Canvas>(new GameObject(nombre, typeof(RectTransform))); }

	static Text texto(string nombre, Component padre, string t = "") {
		Text x = pon<Text>(ui(nombre, padre));
		x.text = t;
		return x;
	}

	static Image imagen(string nombre, Component padre) { return pon<Image>(ui(nombre, padre)); }

	static RectTransform boton(string nombre, Component padre, string tag = "Untagged") {
		GameObject go = ui(nombre, padre);
		go.tag = tag;
		pon<Image>(go);
		pon<Button>(go);
		return (RectTransform)go.transform;
	}

	/// <summary>A car or track card: its picture and its price label.</summary>
	static RectTransform tarjeta(string nombre, Component padre) {
		GameObject go = ui(nombre, padre);
		pon<Image>(go);
		texto("precio", go.transform);
		return (RectTransform)go.transform;
	}

	static AudioSource sonido(string nombre, GameObject padre, float volumen = 1, float largo = 0) {
		AudioSource a = pon<AudioSource>(obj(nombre, padre));
		a.volume = volumen;
		a.length = largo;
		return a;
	}

	static void inicio() {
		GameObject go = new GameObject("fendeNiaAPI");
		fendeNiaAPI api = pon<fendeNiaAPI>(go);
		api.googleAnalytics = pon<GoogleAnalyticsV4>(go);
		// onAppInit is serialized in the scene, wired to open the menu.
		EventTrigger.TriggerEvent alIniciar = new EventTrigger.TriggerEvent();
		alIniciar.AddListener(e => Application.LoadLevel("menu"));
		typeof(fendeNiaAPI).GetField("onAppInit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(api, alIniciar);
	}

	static void menu() {
		GameObject camara = new GameObject("Main Camera");
		pon<Camera>(camara);
		mainControl m = pon<mainControl>(camara);
		m.canvas_Main = canvas("canvas_Main");
		m.canvas_SelectCar = canvas("canvas_SelectCar");
		m.canvas_SelectWorld = canvas("canvas_SelectWorld");
		m.cameraSelectCar = pon<Camera>(new GameObject("cameraSelectCar"));
		m.icoUnmute = imagen("icoUnmute", m.canvas_Main);
		m.icoMute = imagen("icoMute", m.canvas_Main);
		boton("btn_play", m.canvas_Main);
		boton("btn_get_coins", m.canvas_Main, "btn_get_coins");
		boton("btn_removeAds", m.canvas_Main, "btn_removeAds");

		m.cars = new RectTransform[6];
		m.carsBG = new Transform[6];
		m.pistas = new RectTransform[6];
		m.pistasBG = new Image[6];
		for (int i = 0; i < 6; i++) {
			m.cars[i] = tarjeta("car" + (i + 1), m.canvas_SelectCar);
			GameObject fondo = obj("carBG" + (i + 1));
			pon<MeshRenderer>(obj("modelo", fondo)).enabled = false;
			m.carsBG[i] = fondo.transform;
			m.pistas[i] = tarjeta("pista" + (i + 1), m.canvas_SelectWorld);
			m.pistasBG[i] = imagen("pistaBG" + (i + 1), m.canvas_SelectWorld);
			m.pistasBG[i].enabled = false;
			m.pistasBG[i].fillAmount = 0;
		}
		m.carNombre = texto("carNombre", m.canvas_SelectCar);
		m.carVelocidad = texto("carVelocidad", m.canvas_SelectCar);
		m.carAceleracion = texto("carAceleracion", m.canvas_SelectCar);
		m.carManejo = texto("carManejo", m.canvas_SelectCar);
		m.selectCar_coinsEntel = texto("selectCar_coinsEntel", m.canvas_SelectCar);
		m.selectCar_next = boton("selectCar_next", m.canvas_SelectCar);
		m.selectCar_buy = boton("selectCar_buy", m.canvas_SelectCar);
		m.fecha = texto("fecha", m.canvas_SelectWorld);
		m.dificultad = texto("dificultad", m.canvas_SelectWorld);
		m.selectWorld_coinsEntel = texto("selectWorld_coinsEntel", m.canvas_SelectWorld);
		m.selectWorld_next = boton("selectWorld_next", m.canvas_SelectWorld);
		m.selectWorld_buy = boton("selectWorld_buy", m.canvas_SelectWorld);

		// The menu car drives its animation's run and stops in the fade trigger.
		GameObject auto = obj("autoMenu");
		mainAnim a = pon<mainAnim>(auto);
		Animation anim = pon<Animation>(auto);
		anim.length = 6;
		anim.recorrido = new Vector3(0, 0, 40);
		anim.Play();
		a.PS = pon<ParticleSystem>(auto);
		a.AS = pon<AudioSource>(auto);
		a.AS.Play();
		pon<Rigidbody>(auto);
		pon<Collider>(auto).radius = 2;
		Collider fin = pon<Collider>(obj("finRecorrido", null, new Vector3(0, 0, 40)));
		fin.isTrigger = true;
		fin.radius = 2;
		m.scriptAnim = a;
	}

	static void ranking() {
		Canvas c = canvas("canvas_Loading");
		texto("cargando", c, "LOADING...");
	}

	static void etapa() {
		pon<AddCarToStage>(new GameObject("AddCarToStage"));

		GameObject meta = obj("META-Goal", null, staticVars.pista01p[1]);
		pon<meta>(meta).vueltasNecesarias = 3;
		Collider linea = pon<Collider>(meta);
		linea.isTrigger = true;
		linea.radius = 6;

		for (int i = 0; i < 8; i++) {
			rival(i);
		}
		muros();
		obj("rivalCarLookCenterLast");
		sonido("Music", null).Play();
		sonido("CLEARMUSIC", null);
		obj("Explosion_FX");
		pon<AnclaParticulas>(obj("particulasAmbiente"));
	}

	static void rival(int i) {
		GameObject r = obj("rival" + (i + 1));
		siguePath s = pon<siguePath>(r);
		s.rival = true;
		// Spawn point as a share of the track ahead of the start, and speed in 1/100000 of the track a
		// second, both before siguePath scales them by the track's length.
		s.aparicion = 0.02f + 0.01f * i;
		s.velocidad = 600 + 40 * i;
		// Half turns of the crash spin.
		s.vueltas = 2;
		GameObject pivote = obj("pivote", r);
		s.carroseriaPivote = pivote.transform;
		GameObject carroceria = obj("carroceria", pivote);
		s.carroseria = carroceria.transform;
		s.materialN = pon<MeshRenderer>(carroceria).material = new Material();
		s.materialT = new Material();
		GameObject sombra = obj("sombra", r);
		pon<MeshRenderer>(sombra).enabled = false;
		s.sombra = sombra.transform;
		GameObject choque = obj("coliderBot", pivote);
		choque.tag = "coliderBot";
		pon<Collider>(choque).radius = 1.5f;
		GameObject paso = obj("mataAuto", pivote);
		pon<mataAuto>(paso);
		// The pass trigger spans the road, so that a car passing in any lane enters and leaves it.
		Collider t = pon<Collider>(paso);
		t.isTrigger = true;
		t.radius = 10;
		sonido("motor", r).gameObject.tag = "motorEnemigo";
	}

	/// <summary>
	/// Walls along both sides of the track's path (inicializaPista built it before the stage loads), a
	/// sphere every 10 units: their inner faces stand 7 units out, beyond the rivals' outer lanes (4.5)
	/// and a car's width, and close enough together that a car leaving the road touches one.
	/// </summary>
	static void muros() {
		Vector3[] p = staticVars.pista01p;
		float largo = 0;
		for (int i = 1; i < p.Length; i++) {
			largo += Vector3.Distance(p[i - 1], p[i]);
		}
		int n = (int)(largo / 10);
		Vector3 aqui = staticVars.path.getPointOnPath(0);
		for (int i = 0; i < n; i++) {
			Vector3 luego = staticVars.path.getPointOnPath((float)(i + 1) / n);
			Vector3 derecha = new Vector3(luego.z - aqui.z, 0, aqui.x - luego.x);
			derecha = derecha * (12 / derecha.magnitude);
			muro("bordeDer", aqui + derecha);
			muro("bordeIzq", aqui - derecha);
			aqui = luego;
		}
	}

	static void muro(string lado, Vector3 lugar) {
		GameObject go = obj(lado, null, lugar);
		go.tag = lado;
		go.AddComponent<Collider>().radius = 5;
	}

	static void hud() {
		Canvas c = canvas("Canvas_HUD");
		texto("VUELTAS", c);
		texto("TIEMPOTEXT", c, "00'00");
		texto("VELOCIDAD", c, "000");
		texto("POSICION", c);
		startRace s = pon<startRace>(c.gameObject);
		s.S0 = imagen("S0", c);
		s.S1 = imagen("S1", c);
		s.S2 = imagen("S2", c);
		s.S3 = imagen("S3", c);
		s.S4 = imagen("S4", c);
		pon<AudioSource>(c.gameObject);
		// The touch buttons call botonesTouch on press and on release.
		pon<botonesTouch>(c.gameObject);
		boton("btnIzquierda", c);
		boton("btnDerecha", c);
		boton("btnFrenoIzq", c);
		boton("btnFrenoDer", c);

		Canvas clear = canvas("Canvas_CLEAR");
		stageClear sc = pon<stageClear>(clear.gameObject);
		sc.coinsZenteno = texto("coinsZenteno", clear);
		sc.coinsLevel = texto("coinsLevel", clear);
		sc.PosLevel = texto("PosLevel", clear);
		boton("btnReintentar", clear);
		boton("btnSiguiente", clear);
		boton("btn_get_coins", clear, "btn_get_coins");
		boton("btn_removeAds", clear, "btn_removeAds");

		Canvas pausa = canvas("Canvas_PAUSE");
		ControlaPause p = pon<ControlaPause>(pausa.gameObject);
		p.icoUnmute = imagen("icoUnmute", pausa);
		p.icoMute = imagen("icoMute", pausa);
	}

	static GameObject auto(int n) {
		GameObject raiz = obj("car" + n);
		// CarControl drives along its object's z axis, and the level's start heading is the root's: the
		// track's direction plus 90.
		GameObject car = obj("auto", raiz);
		car.transform.localRotation = Quaternion.Euler(0, -90, 0);
		CarControl c = pon<CarControl>(car);
		pon<Rigidbody>(car);
		pon<ConstantForce>(car);
		pon<Collider>(car).radius = 1.5f;
		pon<coliderBorde>(car);
		pon<carretera>(car);
		GameObject techo = obj("techo", car);
		techo.tag = "coliderAutoTop";
		pon<Collider>(techo).radius = 1;
		// The body's art faces along its x axis, so it sits at yaw 90.
		c.car = obj("cuerpo", car);
		c.car.transform.localRotation = Quaternion.Euler(0, 90, 0);
		c.carroseria = obj("carroceria", c.car);
		c.ruedaDelanteLeft = obj("ruedaDelanteLeft", c.car);
		c.ruedaDelanteRight = obj("ruedaDelanteRight", c.car);
		c.wheelFL = obj("wheelFL", c.ruedaDelanteLeft);
		c.wheelFR = obj("wheelFR", c.ruedaDelanteRight);
		c.ruedaTrasera = obj("ruedaTrasera", c.car);
		c.centerOfMass = obj("centroDeMasa", car, new Vector3(0, -0.5f, 0)).transform;

		c.cameraAmbiente = obj("Camara Ambiente", raiz);
		pon<Camera>(c.cameraAmbiente);
		pon<ShakeCamera>(c.cameraAmbiente);
		c.lejaniaCamera = obj("Camara Lejania", c.cameraAmbiente, new Vector3(0, 3, -8));
		pon<Camera>(c.lejaniaCamera);
		// The camera looks the way the car drives.
		c.cameraAmbiente.transform.localRotation = car.transform.localRotation;

		GameObject sonidos = obj("CarSounds", raiz);
		pon<CarSoundManager>(sonidos).carControl = c;
		GameObject choques = obj("Crash", sonidos);
		sonido("ChoqueFuerte", choques, 0.9f, 1);
		sonido("ChoqueSuave", choques, 0.9f, 1);
		sonido("MainEngine", obj("Engine", sonidos), 0.8f);
		sonido("Skid_01", sonidos, 0.2f);
		sonido("Skid_02", sonidos, 0.2f);
		sonido("Skid_Loop", sonidos, 0.2f);
		return raiz;
	}
}

/// <summary>The road under the car: its height is that of the track's path nearest the car, in three dimensions.</summary>
public class carretera : MonoBehaviour {

	void LateUpdate() {
		Vector3[] p = staticVars.pista01p;
		Vector3 aqui = transform.position, cerca = aqui;
		float minimo = float.MaxValue;
		for (int i = 1; i < p.Length; i++) {
			Vector3 tramo = p[i] - p[i - 1];
			Vector3 q = p[i - 1] + tramo * Mathf.Clamp01(Vector3.Dot(aqui - p[i - 1], tramo) / Vector3.Dot(tramo, tramo));
			float d = Vector3.Distance(aqui, q);
			if (d < minimo) {
				minimo = d;
				cerca = q;
			}
		}
		transform.position = new Vector3(aqui.x, cerca.y, aqui.z);
	}
}
