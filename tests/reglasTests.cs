/*
 * Tests the game's rules through the `juego` helper, which starts a race or the menu, steps single
 * frames or seconds of play, presses keys and clicks buttons. Each test then checks the car and
 * rival components, the shared static state in `staticVars` and what was saved to PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on.</summary>
public class reglasTests {

	[Fact]
	public void speed_bands_and_the_top_speed_clamp() {
		CarControl car = juego.carrera();
		car.velActual = 20;
		juego.cuadro();
		Assert.Equal(car.acelerationMin, car.aceleration);
		car.velActual = 40;
		juego.cuadro();
		Assert.Equal(car.acelerationMid, car.aceleration);
		// After one frame at 40, speed has grown by exactly twice the minimum acceleration, to
		// three decimals.
		Assert.Equal(40 + car.acelerationMin * 2, car.velActual, 3);
		car.velActual = 70;
		juego.cuadro();
		Assert.Equal(car.acelerationMax, car.aceleration);
		car.velActual = 95;
		juego.cuadro();
		// A speed of 95 is clamped to 90 on the car and in the shared `velocidadAuto` alike.
		Assert.Equal(90, car.velActual);
		Assert.Equal(90, staticVars.velocidadAuto);
	}

	[Fact]
	public void a_drift_ends_once_the_body_is_straight_again() {
		CarControl car = juego.carrera();
		juego.espera(3);
		juego.tecla(KeyCode.RightArrow, true);
		juego.espera(0.5f);
		juego.tecla(KeyCode.RightArrow, false);
		juego.cuadro();
		Assert.True(staticVars.enDerrape);
		// A yaw past 91 degrees means the body is still turned beyond the straight heading of 90,
		// so the drift has not yet ended.
		Assert.True(car.car.transform.localRotation.eulerAngles.y > 91);
		juego.hasta(() => !staticVars.enDerrape, 3);
		Assert.InRange(car.car.transform.localRotation.eulerAngles.y, 89.5f, 90.5f);
	}

	[Fact]
	public void crash_types_walls_rivals_ahead_and_behind_and_grass() {
		CarControl car = juego.carrera();
		GameObject otro = new GameObject("otro");
		// The collider lets this object touch the car, and its tag selects which kind of crash is
		// tested.
		Collider k = otro.AddComponent<Collider>();
		Transform t = car.transform;
		Vector3 frente = t.rotation * new Vector3(0, 0, 1);

		otro.tag = "bordeIzq";
		otro.transform.position = t.position;
		juego.espera(0.2f);
		// A wall hit leaves the car between 0.5 and 15 and clears the speed-change flag.
		Assert.True(car.velActual < 15 && car.velActual > 0.5f);
		Assert.False(staticVars.cambiarVelocidad);

		otro.tag = "coliderBot";
		// Moving the object far away ends the contact before the next case.
		otro.transform.position = new Vector3(0, 0, -1000);
		juego.espera(6);
		float v = car.velActual;
		otro.transform.position = t.position + frente;
		juego.cuadro();
		// A rival just ahead of the car halves its speed, for example from 60 to 30.
		Assert.Equal(v / 2, car.velActual, 2);
		otro.transform.position = new Vector3(0, 0, -1000);
		juego.cuadro();
		otro.transform.position = t.position - frente;
		juego.cuadro();
		// A rival just behind sets the speed to 100, above the 90 clamp checked in the first test.
		Assert.Equal(100, car.velActual);

		otro.transform.position = new Vector3(0, 0, -1000);
		// Grass while the camera still shakes from that crash: the type turns to 7 all the same.
		staticVars.tipoChoque = 6;
		staticVars.cambiarVelocidad = true;
		juego.cuadro();
		Assert.Equal(7, staticVars.tipoChoque);
		juego.espera(0.6f);
		staticVars.tipoChoque = 6;
		staticVars.velocidadAuto = 12;
		staticVars.cambiarVelocidad = true;
		juego.cuadro();
		Assert.Equal(7, staticVars.tipoChoque);
		staticVars.velocidadAuto = 33;
		juego.cuadro();
		// On the next frame the car takes the speed written to `velocidadAuto`.
		Assert.Equal(33, car.velActual);
	}

	[Fact]
	public void coins_by_finishing_place() {
		juego.carrera(false);
		stageClear s = juego.uno<stageClear>();
		// Indexed by finishing place, so places 0 and 10 earn nothing.
		int[] monedas = { 0, 70, 60, 50, 40, 30, 20, 15, 10, 5, 0 };
		for (int lugar = 0; lugar <= 10; lugar++) {
			float antes = staticVars.coins;
			staticVars.posCar = lugar;
			s.mostrar();
			Assert.Equal(monedas[lugar], staticVars.coins - antes);
			Assert.Equal(monedas[lugar].ToString(), s.coinsLevel.text);
			Assert.Equal((int)staticVars.coins, PlayerPrefs.GetInt("coins"));
		}
		Assert.Equal("9th", s.PosLevel.text);
		// The score equals the sum of the coins awarded over the loop: 70+60+50+40+30+20+15+10+5 =
		// 300.
		Assert.Equal(300, PlayerPrefs.GetInt("score"));
	}

	[Fact]
	public void a_buy_with_too_few_coins_changes_nothing() {
		// With 90 coins, the player is short of the $100 price shown for the second car.
		mainControl m = juego.menu("coins=90");
		juego.click("mainControl selectCar 2");
		juego.click("mainControl selectCar_Buy");
		juego.click("mainControl selectPista 2");
		juego.click("mainControl selectPista_BUY");
		Assert.Equal(90, staticVars.coins);
		// No saved "car1" or "track1" key means neither purchase was recorded.
		Assert.False(PlayerPrefs.HasKey("car1"));
		Assert.False(PlayerPrefs.HasKey("track1"));
		Assert.Equal("$100", m.cars[1].GetComponentInChildren<Text>().text);
		Assert.False(m.selectCar_buy.GetComponent<Button>().enabled);
		Assert.False(m.selectWorld_next.GetComponent<Button>().enabled);
	}

	/// <summary>Rival i has id i: the id follows the order the rivals start in.</summary>
	static siguePath[] rivales() { return ejemplo.vivos<siguePath>().ToArray(); }

	/// <summary>Rival i stands still at that place and lane, as its rivals see it.</summary>
	static void planta(siguePath r, int id, float porcentaje, int carril) {
		// Disabling the component stops it moving, while the shared arrays are what the other
		// rivals read to see it.
		r.enabled = false;
		staticVars.porcentajeAutos[id] = porcentaje;
		staticVars.carrilAutos[id] = carril;
		staticVars.speedAutos[id] = 0;
	}

	[Fact]
	public void rivals_change_lane_around_a_slower_car_or_slow_down_when_boxed_in() {
		juego.carrera();
		siguePath[] r = rivales();
		int carril = r[0].carril;
		float antes = r[0].porcentaje;
		// Rival 7 sits only 0.001 ahead in the same lane but keeps moving, so rival 0 neither
		// changes lane nor loses speed.
		r[7].porcentaje = antes + 0.001f;
		staticVars.carrilAutos[7] = r[7].carril = carril;
		juego.espera(0.5f);
		Assert.Equal(carril, r[0].carril);
		// Progress grows by velocidad/100000 per second, so half a second adds half of that.
		Assert.Equal(antes + r[0].velocidad / 100000 * 0.5f, r[0].porcentaje, 4);
		planta(r[1], 1, r[0].porcentaje + 0.001f, carril);
		juego.hasta(() => r[0].carril != carril, 1);
		Assert.Equal(1, System.Math.Abs(r[0].carril - carril));
		// Lane offsets by lane number: lane 0 is at x 1.5, lane 1 at -1.5, lane 2 at 4.5 and lane
		// 3 at -4.5.
		float[] carriles = { 1.5f, -1.5f, 4.5f, -4.5f };
		juego.espera(0.5f);
		Assert.Equal(carriles[r[0].carril], r[0].carroseriaPivote.localPosition.x, 3);

		carril = r[0].carril;
		for (int i = 1; i <= 3; i++) {
			// With i from 1 to 3, the stopped rivals fill lanes carril-1, carril and carril+1,
			// boxing rival 0 in.
			planta(r[i], i, r[0].porcentaje + 0.001f, carril + i - 2);
		}
		antes = r[0].porcentaje;
		juego.espera(1);
		Assert.Equal(carril, r[0].carril);
		Assert.True(r[0].porcentaje - antes < r[0].velocidad / 100000 / 10);
	}

	[Fact]
	public void rivals_spawn_only_apart_and_count_a_lap_at_the_wrap() {
		juego.menu();
		juego.click("mainControl selectPista_next");
		juego.hasta(() => GameObject.Find("META-Goal") != null);
		siguePath[] r = rivales();
		// Giving rival 1 the same spawn as rival 0 keeps both shadows hidden, while rival 2
		// appears normally.
		r[1].aparicion = r[0].aparicion;
		juego.espera(1);
		Assert.False(r[0].sombra.GetComponent<Renderer>().enabled);
		Assert.False(r[1].sombra.GetComponent<Renderer>().enabled);
		Assert.True(r[2].sombra.GetComponent<Renderer>().enabled);

		juego.espera(5);
		r[2].porcentaje = 0.9999f;
		juego.cuadro();
		Assert.Equal(1, r[2].lap);
		// One frame from 0.9999 passes 1, so the lap count becomes 1 and progress wraps by
		// subtracting 1.
		Assert.Equal(0.9999f + r[2].velocidad / 100000 * ejemplo.CUADRO - 1, r[2].porcentaje, 5);
	}
}
