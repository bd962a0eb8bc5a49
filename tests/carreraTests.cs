/*
 * Drives full races through the juego helpers and checks the stage, countdown, driving, crashes,
 * sound, rivals, race position, HUD, finish, stage-clear and pause screens. Each test starts the
 * game afresh through juego.menu or juego.carrera, moves time on with espera, cuadro or hasta,
 * then reads the result from staticVars, from scene objects found by name and from UI text. Input
 * reaches the game in two ways: keys held through juego.tecla, which stay down until the test
 * releases them, and button commands sent through juego.click. Timings below count from the moment
 * juego.carrera returns. That is 0.5 s after the stage was requested, or 5.6 s when the countdown
 * is waited out.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The race.</summary>
public class carreraTests {

	/// <summary>
	/// Gives the signed distance from desde to t along t's forward axis, by projecting the offset
	/// on the rotated unit Z. A car 8 units ahead of its start gives 8, and one behind it gives a
	/// negative value.
	/// </summary>
	static float adelante(Transform t, Vector3 desde) { return Vector3.Dot(t.position - desde, t.rotation * new Vector3(0, 0, 1)); }

	/// <summary>
	/// GameObject.Find only finds active objects, so the named audio object must be active in the
	/// scene.
	/// </summary>
	static AudioSource sonido(string nombre) { return juego.en<AudioSource>(nombre); }

	[Fact]
	public void stage_places_the_car_at_the_start_and_loads_the_hud() {
		// On every level the car starts along the track, from its point 1 to its point 2.
		for (int nivel = 1; nivel <= 6; nivel++) {
			// Each level gets a fresh start through juego.arranca, so nothing from the previous
			// level's stage or statics carries over.
			juego.menu();
			juego.click("mainControl selectPista " + nivel);
			juego.click("mainControl selectPista_next");
			juego.espera(0.5f);
			Vector3 pista = staticVars.pista01p[2] - staticVars.pista01p[1];
			Vector3 frente = staticVars.carControlClase.transform.rotation * new Vector3(0, 0, 1);
			// frente is a unit vector, so the dot product divided by the track vector's length is
			// the cosine of the angle between them. It must exceed cos 6° ≈ 0.9945, so the car may
			// point at most 6° away from the line from point 1 to point 2.
			Assert.True(Vector3.Dot(frente, pista) / pista.magnitude > Mathf.Cos(6 * Mathf.Deg2Rad));
		}
		// Level 1 is loaded again without waiting out the countdown, so the car must still sit
		// exactly on track point 1.
		CarControl car = juego.carrera(false);
		Assert.Equal(staticVars.pista01p[1], car.transform.position);
		Assert.True(juego.visible("Canvas_HUD"));
		Assert.False(juego.visible("Canvas_CLEAR"));
		Assert.False(juego.visible("Canvas_PAUSE"));
		Assert.False(juego.visible("canvas_Loading"));
		Assert.Equal("9", juego.texto("POSICION"));
		Assert.Null(GameObject.Find("AddCarToStage"));
		// sinErrores fails if the captured console output since the last start contains
		// "Exception" anywhere.
		juego.sinErrores();
	}

	[Fact]
	public void countdown_then_the_race_starts() {
		juego.menu();
		juego.click("mainControl selectPista_next");
		// Waits for the object named S0 to exist, then steps one more frame before reading
		// startRace.
		juego.hasta(() => GameObject.Find("S0") != null);
		juego.cuadro();
		startRace s = juego.uno<startRace>();
		CarControl car = staticVars.carControlClase;
		Vector3 inicio = car.transform.position;
		Assert.True(s.S0.enabled);
		// The timeline from here runs as follows. S0 stays enabled through 1.9 s with snd silent.
		// By 2.1 s S1 is enabled and snd plays, S2 follows at 3.1 s and S3 at 4.1 s.
		juego.espera(1.9f);
		Assert.True(s.S0.enabled);
		Assert.False(s.snd.isPlaying);
		juego.espera(0.2f);
		Assert.False(s.S0.enabled);
		Assert.True(s.S1.enabled);
		Assert.True(s.snd.isPlaying);
		juego.espera(1);
		Assert.True(s.S2.enabled);
		juego.espera(1);
		Assert.True(s.S3.enabled);
		// While S3 is enabled, inicioCarrera is true, yet the car has neither moved nor gained
		// speed.
		Assert.True(staticVars.inicioCarrera);
		Assert.Equal(inicio, car.transform.position);
		Assert.Equal(0, car.velActual);
		juego.espera(1);
		Assert.True(s.S4.enabled);
		Assert.False(s.S3.enabled);
		// At 5.1 s S4 replaces S3 and inicioCarrera turns false. One second later S4 is off and
		// the car is moving with no key held.
		Assert.False(staticVars.inicioCarrera);
		juego.espera(1);
		Assert.False(s.S4.enabled);
		Assert.True(car.velActual > 0);
	}

	[Fact]
	public void driving_throttle_steering_drift_brake_and_camera() {
		// carrera() waits out the countdown, so from here the car speeds up with no key pressed.
		CarControl car = juego.carrera();
		Vector3 inicio = car.transform.position;
		float rueda = car.wheelFL.transform.localRotation.eulerAngles.x;
		juego.espera(3);
		// After 3 s speed lies between 8 and 10, and the car is more than 8 units ahead of its
		// start along its own forward axis. The front-left wheel's X rotation must also have
		// changed.
		Assert.InRange(car.velActual, 8, 10);
		Assert.True(adelante(car.transform, inicio) > 8);
		Assert.NotEqual(rueda, car.wheelFL.transform.localRotation.eulerAngles.x);
		Assert.True(Vector3.Distance(car.cameraAmbiente.transform.position, car.transform.position) < 1);

		float rumbo = car.transform.rotation.eulerAngles.y;
		// Holding left for 0.5 s must lower the heading by more than 5° and set enDerrape. It must
		// also bring car.car's local Y below 89, roll lejaniaCamera and turn the ShakeCamera at
		// least 1° with the car.
		juego.tecla(KeyCode.LeftArrow, true);
		juego.espera(0.5f);
		Assert.True(car.transform.rotation.eulerAngles.y < rumbo - 5);
		Assert.True(staticVars.enDerrape);
		Assert.True(car.car.transform.localRotation.eulerAngles.y < 89);
		Assert.NotEqual(0, car.lejaniaCamera.transform.localRotation.eulerAngles.z);
		Assert.True(juego.uno<ShakeCamera>().transform.rotation.eulerAngles.y < rumbo - 1);
		juego.tecla(KeyCode.LeftArrow, false);
		// Three seconds after the key is released, car.car's local Y is back at 90 to two decimal
		// places.
		juego.espera(3);
		Assert.Equal(90, car.car.transform.localRotation.eulerAngles.y, 2);

		float v = car.velActual;
		// Half a second of Space must cost more than 3 speed units, and once it is released speed
		// climbs again.
		juego.tecla(KeyCode.Space, true);
		juego.espera(0.5f);
		Assert.True(car.velActual < v - 3);
		juego.tecla(KeyCode.Space, false);
		v = car.velActual;
		juego.espera(0.5f);
		Assert.True(car.velActual > v);

		// With pcVersion set, the car slows when no key is held, and UpArrow must be held for it
		// to gain speed.
		staticVars.pcVersion = true;
		v = car.velActual;
		juego.espera(0.5f);
		Assert.True(car.velActual < v);
		juego.tecla(KeyCode.UpArrow, true);
		v = car.velActual;
		juego.espera(0.5f);
		Assert.True(car.velActual > v);

		// The road holds the car: on a climb, its height is the road's.
		Vector3 cuesta = staticVars.pista01p[60];
		// Lifts the car 3 units above track point 60. After a single frame its height must be
		// within 1 of that point's height.
		car.transform.position = cuesta + new Vector3(0, 3, 0);
		juego.cuadro();
		Assert.InRange(car.transform.position.y, cuesta.y - 1, cuesta.y + 1);
	}

	[Fact]
	public void touch_buttons_steer_and_brake() {
		CarControl car = juego.carrera();
		juego.espera(2);
		float rumbo = car.transform.rotation.eulerAngles.y;
		// Press and release are separate commands. While left is held, touchIzq reads 2 and the
		// heading drops by more than 5° in 0.5 s. The release resets touchIzq to 0 by the next
		// frame.
		juego.click("botonesTouch izquierdaPresiona");
		juego.espera(0.5f);
		Assert.Equal(2, staticVars.touchIzq);
		Assert.True(car.transform.rotation.eulerAngles.y < rumbo - 5);
		juego.click("botonesTouch izquierdaSuelta");
		juego.cuadro();
		Assert.Equal(0, staticVars.touchIzq);
		// The car gets two seconds to settle before the right turn, which must raise the heading
		// by more than 2° in 0.3 s.
		juego.espera(2);
		rumbo = car.transform.rotation.eulerAngles.y;
		juego.click("botonesTouch derechaPresiona");
		juego.espera(0.3f);
		Assert.True(car.transform.rotation.eulerAngles.y > rumbo + 2);
		juego.click("botonesTouch derechaSuelta");
		float v = car.velActual;
		// Holding the right brake button for 0.3 s must cost more than 1 speed unit, and the
		// release resets touchFrenoDer to 0.
		juego.click("botonesTouch frenoDerPresiona");
		juego.espera(0.3f);
		Assert.True(car.velActual < v - 1);
		juego.click("botonesTouch frenoDerSuelta");
		juego.cuadro();
		Assert.Equal(0, staticVars.touchFrenoDer);
	}

	[Fact]
	public void wall_crash_slows_the_car_with_sound_sparks_and_a_shake() {
		CarControl car = juego.carrera();
		// Six seconds of driving bring speed above 15 while the ShakeCamera still rests at height
		// 0.
		juego.espera(6);
		ShakeCamera shake = juego.uno<ShakeCamera>();
		Assert.True(car.velActual > 15);
		Assert.Equal(0, shake.transform.position.y);
		// Off the road to the right, into the stage's wall.
		juego.tecla(KeyCode.RightArrow, true);
		// hasta fails the test unless an Explosion_FX object appears within 3 s of steering right.
		juego.hasta(() => GameObject.Find("Explosion_FX") != null, 3);
		juego.tecla(KeyCode.RightArrow, false);
		// One of the two crash sounds, taken at random.
		Assert.True(sonido("ChoqueFuerte").isPlaying || sonido("ChoqueSuave").isPlaying);
		float v = car.velActual;
		// One frame into the crash, speed must fall to between 96% and 98% of its previous value,
		// plus a 0.01 margin. From a speed of 20 the allowed range is 19.2 to 19.61.
		juego.cuadro();
		Assert.InRange(car.velActual, v * 0.96f, v * 0.98f + 0.01f);
		Assert.True(shake.Shaking);
		// The shake lifts the camera off height 0 within 0.1 s, and by 0.3 s Explosion_FX is gone.
		juego.espera(0.1f);
		Assert.NotEqual(0, shake.transform.position.y);
		juego.espera(0.2f);
		Assert.Null(GameObject.Find("Explosion_FX"));
		// Back onto the road, clear of the walls: the shake dies out and the camera settles.
		juego.tecla(KeyCode.LeftArrow, true);
		// Steers left until every object tagged bordeDer is more than 8 units from the car, for at
		// most 3 s.
		juego.hasta(() => GameObject.FindGameObjectsWithTag("bordeDer").All(m => Vector3.Distance(m.transform.position, car.transform.position) > 8), 3);
		juego.tecla(KeyCode.LeftArrow, false);
		// After 0.6 s clear of the walls the shake has ended and the camera is back at height 0 to
		// three decimals.
		juego.espera(0.6f);
		Assert.False(shake.Shaking);
		Assert.Equal(0, shake.transform.position.y, 3);
		// Setting tipoChoque to 3 and cambiarVelocidad is enough to restart the shake on the next
		// frame, with no collision.
		staticVars.tipoChoque = 3;
		staticVars.cambiarVelocidad = true;
		juego.cuadro();
		Assert.True(shake.Shaking);
	}

	[Fact]
	public void engine_pitch_follows_speed_and_gear_and_fades_after_the_finish() {
		CarControl car = juego.carrera(false);
		AudioSource motor = sonido("MainEngine");
		Assert.True(motor.isPlaying);
		// Before the countdown ends, the engine already plays at pitch 1.3.
		Assert.Equal(1.3f, motor.pitch, 3);
		juego.espera(5.1f);
		// The 5.1 s wait ends the countdown, and hasta then waits for speed to pass 15.
		juego.hasta(() => car.velActual > 15);
		// The line runs from pitch 1.3 at rest to 2.5 at maxVel. For example, speed 16 with maxVel
		// 40 gives 1.78. One frame later the real pitch must sit 0.05 to 0.1 below the line, and 2
		// s on it must be above it.
		float lineal = car.velActual / car.maxVel * 1.2f + 1.3f;
		juego.cuadro();
		Assert.InRange(lineal - motor.pitch, 0.05f, 0.1f);
		juego.espera(2);
		Assert.True(motor.pitch > lineal);
		// Setting ganaste directly is enough to end the run. The car must stop and disable itself,
		// and its engine is still playing at that moment. The engine stops within 0.3 s, and
		// GANASTE is printed.
		car.ganaste = true;
		juego.hasta(() => !car.enabled);
		Assert.Equal(0, car.velActual);
		Assert.True(motor.isPlaying);
		juego.espera(0.3f);
		Assert.False(motor.isPlaying);
		Assert.Contains("GANASTE", juego.log);
	}

	[Fact]
	public void rivals_spawn_apart_and_follow_the_track_once_the_race_starts() {
		juego.carrera(false);
		juego.espera(1);
		// Eight rivals must exist 1.5 s after the stage was requested, each with its shadow
		// renderer on.
		siguePath[] rivales = ejemplo.vivos<siguePath>().ToArray();
		Assert.Equal(8, rivales.Length);
		float[] antes = rivales.Select(r => r.porcentaje).ToArray();
		foreach (siguePath r in rivales) {
			Assert.True(r.sombra.GetComponent<Renderer>().enabled);
			// Any two rivals' porcentaje values must differ by more than 0.003, and each rival
			// sits exactly at the path point for its own value.
			Assert.True(rivales.All(o => o == r || System.Math.Abs(o.porcentaje - r.porcentaje) > 0.003f));
			Assert.Equal(staticVars.path.getPointOnPath(r.porcentaje), r.transform.position);
		}
		// One second later no porcentaje has changed. After five more seconds, every rival's value
		// grows within a further second while the rival stays on the path.
		juego.espera(1);
		Assert.Equal(antes, rivales.Select(r => r.porcentaje).ToArray());
		juego.espera(4);
		antes = rivales.Select(r => r.porcentaje).ToArray();
		juego.espera(1);
		for (int i = 0; i < 8; i++) {
			Assert.True(rivales[i].porcentaje > antes[i]);
			Assert.Equal(staticVars.path.getPointOnPath(rivales[i].porcentaje), rivales[i].transform.position);
		}
	}

	[Fact]
	public void passing_a_rival_lowers_the_position_and_being_passed_raises_it() {
		juego.carrera(false);
		juego.espera(1);
		// The first mataAuto is used as the pass trigger. lado puts the car 6 units to its right,
		// and frente is its unit forward axis.
		Transform paso = ejemplo.vivos<mataAuto>().First().transform;
		Vector3 frente = paso.rotation * new Vector3(0, 0, 1);
		// Two lanes over: the pass trigger spans the road.
		Vector3 lado = paso.rotation * new Vector3(6, 0, 0);
		Transform car = staticVars.carReal;
		// Each move is followed by a frame, so the trigger sees the car first 1 unit behind and
		// then 12 ahead. Crossing forward drops posCar from 9 to 8, and the HUD follows.
		car.position = paso.position + lado - frente;
		juego.cuadro();
		car.position = paso.position + lado + frente * 12;
		juego.cuadro();
		Assert.Equal(8, staticVars.posCar);
		Assert.Equal("8", juego.texto("POSICION"));
		// Going from 12 ahead back to 1 behind, then 12 behind, crosses the trigger backward and
		// returns posCar and the HUD to 9.
		car.position = paso.position + lado - frente;
		juego.cuadro();
		car.position = paso.position + lado - frente * 12;
		juego.cuadro();
		Assert.Equal(9, staticVars.posCar);
		Assert.Equal("9", juego.texto("POSICION"));
	}

	[Fact]
	public void hud_speed_time_laps_and_the_finish() {
		CarControl car = juego.carrera();
		juego.espera(2);
		// The HUD speed is the floor of velActual times 4.87, with a leading zero. At velActual 9
		// that is floor(43.83) = 43, shown as 043. The frame after the read lets the HUD catch up.
		int vel = (int)Mathf.Floor(car.velActual * 4.87f);
		juego.cuadro();
		Assert.Equal("0" + vel, juego.texto("VELOCIDAD"));
		// The 2 s and 63.1 s waits add up to 65.1 s, which TIEMPOTEXT shows as 01'05, and the lap
		// counter still reads 1/3.
		juego.espera(63.1f);
		Assert.Equal("01'05", juego.texto("TIEMPOTEXT"));
		Assert.Equal("1/3", juego.texto("VUELTAS"));
		// Each cruzaMeta leaves the goal line and comes back onto it. The first two crossings move
		// the counter to 2/3 and then 3/3 without finishing.
		juego.cruzaMeta();
		Assert.Equal("2/3", juego.texto("VUELTAS"));
		juego.cruzaMeta();
		Assert.Equal("3/3", juego.texto("VUELTAS"));
		Assert.False(car.ganaste);
		// The crossing after 3/3 ends the race: the counter stays at 3/3 and ganaste turns true.
		// The clear screen then replaces the HUD, and CLEARMUSIC replaces Music.
		juego.cruzaMeta();
		Assert.Equal("3/3", juego.texto("VUELTAS"));
		Assert.True(car.ganaste);
		Assert.True(juego.visible("Canvas_CLEAR"));
		Assert.False(juego.visible("Canvas_HUD"));
		Assert.False(sonido("Music").isPlaying);
		Assert.True(sonido("CLEARMUSIC").isPlaying);
		// After the finish the car coasts down to 0, with up to 120 s allowed, and is then
		// disabled.
		juego.hasta(() => car.velActual == 0, 120);
		Assert.False(car.enabled);
		juego.sinErrores();
	}

	[Fact]
	public void stage_clear_coins_score_retry_and_next() {
		juego.carrera();
		// Three crossings finish the race, as in the HUD test. Finishing 9th is worth 5 coins,
		// which appear in the stage total, the saved coins, the saved score and the leaderboard.
		juego.cruzaMeta();
		juego.cruzaMeta();
		juego.cruzaMeta();
		Assert.Equal("5", juego.texto("coinsLevel"));
		Assert.Equal("9th", juego.texto("PosLevel"));
		Assert.Equal("5", juego.texto("coinsZenteno"));
		Assert.Equal(5, PlayerPrefs.GetInt("coins"));
		Assert.Equal(5, PlayerPrefs.GetInt("score"));
		Assert.Contains(5L, GooglePlayGames.PlayGamesPlatform.leaderboards["YOUR_LEADERBOARD_ID"]);
		Assert.NotNull(GameObject.Find("btn_removeAds"));
		// Watching the video adds 10 coins, taking the shown total from 5 to 15.
		juego.click("stageClear displayVideo");
		juego.hasta(() => juego.texto("coinsZenteno") == "15");

		// Retry logs the game-over interstitial and shows the loading canvas. 0.4 s later the
		// stage is reloaded, with posCar back at 9 and inicioCarrera set.
		juego.click("stageClear Reintentar");
		Assert.Contains("ad shows at GameOver", juego.log);
		Assert.True(juego.visible("canvas_Loading"));
		juego.espera(0.4f);
		Assert.False(juego.visible("Canvas_CLEAR"));
		Assert.Equal(9, staticVars.posCar);
		Assert.True(staticVars.inicioCarrera);
		// The video watched above is cached again only after the reload: the hidden button shows then.
		Assert.Null(GameObject.Find("btn_get_coins"));
		juego.hasta(() => GameObject.Find("btn_get_coins") != null, 5);

		// Next leaves the stage for car selection, with FromGame false.
		juego.click("stageClear Siguiente");
		juego.espera(0.4f);
		Assert.True(juego.visible("canvas_SelectCar"));
		Assert.False(juego.visible("canvas_Main"));
		Assert.False(staticVars.FromGame);
		juego.sinErrores();
	}

	[Fact]
	public void pause_continue_mute_restart_and_menu() {
		CarControl car = juego.carrera();
		// Escape is pressed, released and pressed again, with a frame after each press. Afterwards
		// Canvas_PAUSE must show and time must stop. Every engine must also be silent: the
		// player's and each object tagged motorEnemigo.
		juego.tecla(KeyCode.Escape, true);
		juego.cuadro();
		juego.tecla(KeyCode.Escape, false);
		juego.tecla(KeyCode.Escape, true);
		juego.cuadro();
		Assert.True(juego.visible("Canvas_PAUSE"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, sonido("MainEngine").volume);
		Assert.All(GameObject.FindGameObjectsWithTag("motorEnemigo"), m => Assert.Equal(0, m.GetComponent<AudioSource>().volume));
		Vector3 lugar = car.transform.position;
		// With timeScale at 0, a one-second wait leaves the car where it was.
		juego.espera(1);
		Assert.Equal(lugar, car.transform.position);
		// The first mute click sets the listener volume to 0 and shows icoMute. The second click
		// undoes this before the game continues.
		juego.click("ControlaPause muteUnmute");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(juego.en<Image>("icoMute").enabled);
		juego.click("ControlaPause muteUnmute");
		// Continue restores timeScale 1 and the engine volume of 0.8, and the car moves again
		// within 0.5 s.
		juego.click("ControlaPause continuar");
		Assert.False(juego.visible("Canvas_PAUSE"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.8f, sonido("MainEngine").volume);
		juego.espera(0.5f);
		Assert.NotEqual(lugar, car.transform.position);

		// Restarting from the pause screen must leave timeScale at 1, even though pausing set it
		// to 0. It must also build a new CarControl with inicioCarrera set.
		juego.click("ControlaPause pause");
		juego.click("ControlaPause reiniciar");
		juego.espera(0.4f);
		Assert.Equal(1, Time.timeScale);
		Assert.NotSame(car, staticVars.carControlClase);
		Assert.True(staticVars.inicioCarrera);
		juego.click("ControlaPause volver_menu");
		juego.espera(0.4f);
		Assert.True(juego.visible("canvas_Main"));
		juego.sinErrores();
	}

	[Fact]
	public void ambient_particles_follow_the_camera() {
		CarControl car = juego.carrera();
		// The AnclaParticulas object hangs under cameraAmbiente at local offset (0, 14, 26.67).
		// Over 4 s of driving its world position moves more than 5 units while that offset stays
		// fixed.
		Transform p = juego.uno<AnclaParticulas>().transform;
		Assert.Same(car.cameraAmbiente.transform, p.parent);
		Assert.Equal(new Vector3(0, 14f, 26.67f), p.localPosition);
		Vector3 antes = p.position;
		juego.espera(4);
		Assert.True(Vector3.Distance(antes, p.position) > 5);
		Assert.Equal(new Vector3(0, 14f, 26.67f), p.localPosition);
	}
}
