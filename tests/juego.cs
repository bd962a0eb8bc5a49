using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's scenes and the host's input, as a player would.
/// </summary>
static class juego {

	static readonly StringWriter salida = new StringWriter();

	static juego() {
		ejemplo.registra();
		Console.SetOut(salida);
	}

	/// <summary>What the game printed since it was started.</summary>
	public static string log { get { return salida.ToString(); } }

	/// <summary>Starts the game afresh on that preferences file, the statics as a new process has them.</summary>
	public static void arranca(string prefs = null, params string[] guardados) {
		prefs = prefs ?? Path.GetTempFileName();
		if (guardados.Length > 0) {
			File.WriteAllLines(prefs, guardados);
		}
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		staticVars.coins = 0;
		staticVars.carSelected = 1;
		staticVars.currentLevel = 1;
		staticVars.volume = 1;
		staticVars.FromGame = false;
		staticVars.pcVersion = false;
		salida.GetStringBuilder().Clear();
		Host.LoadFirstScene(ejemplo.PRIMERA_ESCENA);
	}

	/// <summary>The start, then the menu open.</summary>
	public static mainControl menu(params string[] guardados) {
		arranca(null, guardados);
		espera(2.5f);
		return uno<mainControl>();
	}

	/// <summary>Through the menu into track 1 with car 1, once billing has answered; the countdown over if asked.</summary>
	public static CarControl carrera(bool largada = true) {
		menu();
		hasta(() => log.Contains("GOOGLE IAB: service now ready"));
		click("mainControl main_Play");
		click("mainControl selectCar_Next");
		click("mainControl selectPista_next");
		espera(0.5f);
		if (largada) {
			espera(5.1f);
		}
		return staticVars.carControlClase;
	}

	public static void espera(float segundos) { ejemplo.espera(segundos); }

	/// <summary>Frames until the condition holds, at most max seconds.</summary>
	public static void hasta(Func<bool> condicion, float max = 20) {
		for (float t = 0; t < max && !condicion(); t += ejemplo.CUADRO) {
			cuadro();
		}
		Assert.True(condicion());
	}

	/// <summary>The car leaves the start line and crosses it again.</summary>
	public static void cruzaMeta() {
		Vector3 meta = GameObject.Find("META-Goal").transform.position;
		staticVars.carReal.position = meta + new Vector3(100, 0, 0);
		cuadro();
		staticVars.carReal.position = meta;
		cuadro();
	}

	public static void cuadro() { Host.Frame(ejemplo.CUADRO); }

	public static void click(string linea) { ejemplo.comando("click " + linea); }

	public static void tecla(KeyCode k, bool abajo) { Host.SetKey(k, abajo); }

	public static T uno<T>() where T : Component { return ejemplo.vivos<T>().First(); }

	public static T en<T>(string objeto) { return GameObject.Find(objeto).GetComponent<T>(); }

	public static string texto(string objeto) { return en<Text>(objeto).text; }

	public static bool visible(string canvas) { return en<Canvas>(canvas).enabled; }

	public static void sinErrores() { Assert.DoesNotContain("Exception", log); }
}
