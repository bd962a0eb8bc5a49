/*
 * Checks the start screen and the main menu: the opening delay, saved coins and car, muting, and
 * car and track choice and purchase. It also covers race loading, the menu car's animation, the
 * social and shop buttons, and whether data survives a restart. Saved values are passed as
 * key=value lines to juego.menu or juego.arranca, which writes them to the preferences file before
 * the game starts. Purchases are checked in staticVars, in PlayerPrefs and in the coin labels.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The start and the menu.</summary>
public class menuTests {

	[Fact]
	public void start_opens_the_menu_after_two_seconds_on_car_1() {
		juego.arranca();
		// At 1.8 s the menu canvas does not exist yet, though analytics has already started. By
		// 2.2 s the menu is visible on car 1.
		juego.espera(1.8f);
		Assert.Null(GameObject.Find("canvas_Main"));
		Assert.Contains("FENDENIA API: Initializing Google Analytics", juego.log);
		juego.espera(0.4f);
		Assert.Contains("Analytics stand-in: screen game", juego.log);
		Assert.True(juego.visible("canvas_Main"));
		Assert.Equal(1, staticVars.carSelected);
		Assert.Equal("Fendeniaa 2000", juego.texto("carNombre"));
		juego.sinErrores();
	}

	[Fact]
	public void menu_shows_coins_saved_car_and_the_track_the_coins_reach() {
		// 160 saved coins make level 3 the current one, and the saved car 2 sets the car label. At
		// this start no game-over interstitial is cached, and the interstitial reports False.
		juego.menu("coins=160", "carSelected=2");
		Assert.True(juego.visible("canvas_Main"));
		Assert.Equal("160", juego.texto("selectCar_coinsEntel"));
		Assert.Equal("160", juego.texto("selectWorld_coinsEntel"));
		Assert.Equal("Plasnado PK", juego.texto("carNombre"));
		Assert.Equal(3, staticVars.currentLevel);
		Assert.Equal("Frostbite Desert", juego.texto("fecha"));
		Assert.Contains("CHARTBOOST: Show Interstitial False", juego.log);
		Assert.DoesNotContain("Caching interstitial: Game Over", juego.log);
	}

	[Fact]
	public void mute_and_unmute() {
		juego.menu();
		// Each click flips the listener volume between 0 and 1 and swaps which of the two icons is
		// enabled.
		juego.click("mainControl muteUnmute");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(juego.en<Image>("icoMute").enabled);
		Assert.False(juego.en<Image>("icoUnmute").enabled);
		juego.click("mainControl muteUnmute");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(juego.en<Image>("icoUnmute").enabled);
	}

	[Fact]
	public void play_opens_car_selection_and_back_returns() {
		mainControl m = juego.menu();
		// Play switches from the menu camera to cameraSelectCar and sets the scriptAnim volume to
		// 0. Back restores the menu and a volume of 0.8.
		juego.click("mainControl main_Play");
		Assert.True(juego.visible("canvas_SelectCar"));
		Assert.False(juego.visible("canvas_Main"));
		Assert.True(m.cameraSelectCar.enabled);
		Assert.False(m.GetComponent<Camera>().enabled);
		Assert.Equal(0, m.scriptAnim.AS.volume);
		juego.click("mainControl selectCar_Back");
		Assert.True(juego.visible("canvas_Main"));
		Assert.False(juego.visible("canvas_SelectCar"));
		Assert.False(m.cameraSelectCar.enabled);
		Assert.Equal(0.8f, m.scriptAnim.AS.volume);
	}

	[Fact]
	public void choosing_a_car_shows_its_data_price_and_buttons() {
		mainControl m = juego.menu("coins=250");
		// Car numbers in commands start at 1, while cars and carsBG start at 0, so car 3 is index
		// 2. With 250 coins its $200 price can be paid, so buy is enabled and next stays off until
		// an owned car, such as car 1, is chosen.
		juego.click("mainControl selectCar 3");
		Assert.Equal("Wildfire ZX", juego.texto("carNombre"));
		Assert.Equal("350 MPH", juego.texto("carVelocidad"));
		Assert.Equal("90/100", juego.texto("carAceleracion"));
		Assert.Equal("90/100", juego.texto("carManejo"));
		Assert.Equal("$200", m.cars[2].GetComponentInChildren<Text>().text);
		Assert.True(m.selectCar_buy.GetComponent<Button>().enabled);
		Assert.False(m.selectCar_next.GetComponent<Button>().enabled);
		Assert.True(m.carsBG[2].GetComponentInChildren<MeshRenderer>().enabled);
		Assert.False(m.carsBG[0].GetComponentInChildren<MeshRenderer>().enabled);
		juego.click("mainControl selectCar 1");
		Assert.True(m.selectCar_next.GetComponent<Button>().enabled);
		Assert.False(m.selectCar_buy.GetComponent<Button>().enabled);
	}

	[Fact]
	public void buying_a_car_takes_its_price_and_saves_it() {
		mainControl m = juego.menu("coins=250");
		juego.click("mainControl selectCar 3");
		// 250 − 200 leaves 50 coins, which are saved along with car2 = 1, the key using the
		// zero-based index. The price label empties.
		juego.click("mainControl selectCar_Buy");
		Assert.Equal(50, staticVars.coins);
		Assert.Equal(50, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("car2"));
		Assert.Equal("50", juego.texto("selectCar_coinsEntel"));
		Assert.Equal("", m.cars[2].GetComponentInChildren<Text>().text);
		Assert.True(m.selectCar_next.GetComponent<Button>().enabled);
		Assert.False(m.selectCar_buy.GetComponent<Button>().enabled);
	}

	[Fact]
	public void track_selection_and_the_highlight_filling() {
		mainControl m = juego.menu();
		juego.click("mainControl main_Play");
		juego.click("mainControl selectCar_Next");
		Assert.True(juego.visible("canvas_SelectWorld"));
		Assert.False(juego.visible("canvas_SelectCar"));
		// Track 2 is index 1 in pistas and pistasBG. With no saved coins its $100 price cannot be
		// paid, so both next and buy stay disabled.
		juego.click("mainControl selectPista 2");
		Assert.Equal(2, staticVars.currentLevel);
		Assert.Equal(" Faraway Passage", juego.texto("fecha"));
		Assert.Equal("EASY", juego.texto("dificultad"));
		Assert.Equal("$100", m.pistas[1].GetComponentInChildren<Text>().text);
		Assert.False(m.selectWorld_next.GetComponent<Button>().enabled);
		Assert.False(m.selectWorld_buy.GetComponent<Button>().enabled);
		Assert.False(m.pistasBG[0].enabled);
		Assert.True(m.pistasBG[1].enabled);
		// The highlight fills over time: it is between 0.1 and 0.5 after 0.2 s and full by 0.8 s.
		juego.espera(0.2f);
		Assert.InRange(m.pistasBG[1].fillAmount, 0.1f, 0.5f);
		juego.espera(0.6f);
		Assert.True(m.pistasBG[1].fillAmount >= 1);
		// Back from track selection returns to car selection and its camera.
		juego.click("mainControl selectPista_back");
		Assert.True(juego.visible("canvas_SelectCar"));
		Assert.True(m.cameraSelectCar.enabled);
	}

	[Fact]
	public void buying_a_track_takes_its_price_and_saves_it() {
		mainControl m = juego.menu("coins=120");
		juego.click("mainControl selectPista 2");
		Assert.True(m.selectWorld_buy.GetComponent<Button>().enabled);
		// 120 − 100 leaves 20 coins, and track1 = 1 marks track 2 as bought.
		juego.click("mainControl selectPista_BUY");
		Assert.Equal(20, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("track1"));
		Assert.Equal("20", juego.texto("selectWorld_coinsEntel"));
		Assert.True(m.selectWorld_next.GetComponent<Button>().enabled);
		Assert.False(m.selectWorld_buy.GetComponent<Button>().enabled);
	}

	[Fact]
	public void starting_the_race_loads_the_stage() {
		// With track 2 owned through track1=1, next shows the loading canvas at once. 0.5 s later
		// the goal exists, the menu is gone and level 2's path starts at its point 1.
		juego.menu("track1=1");
		juego.click("mainControl selectPista 2");
		juego.click("mainControl selectPista_next");
		Assert.True(juego.visible("canvas_Loading"));
		juego.espera(0.5f);
		Assert.NotNull(GameObject.Find("META-Goal"));
		Assert.Null(GameObject.Find("canvas_Main"));
		Assert.Equal(6940, staticVars.largoPistas[7]);
		Assert.Equal(9, staticVars.posCar);
		Assert.Equal(2, staticVars.currentLevel);
		Assert.Equal(staticVars.pista01p[1], staticVars.path.getPointOnPath(0));
		juego.sinErrores();
	}

	[Fact]
	public void menu_car_plays_again_four_seconds_after_its_run() {
		mainControl m = juego.menu();
		mainAnim a = m.scriptAnim;
		Animation anim = a.GetComponent<Animation>();
		// The run ends in the fade trigger.
		while (anim.isPlaying) {
			juego.cuadro();
		}
		juego.cuadro();
		Assert.False(a.PS.enableEmission);
		Assert.InRange(a.AS.volume, 0.01f, 0.9f);
		// 3.9/0.7 ≈ 5.57 s later the animation has not restarted. About 0.29 s after that it plays
		// again with emission on and volume 1, and it fades again once it stops.
		juego.espera(3.9f / 0.7f);
		Assert.False(anim.isPlaying);
		juego.espera(0.2f / 0.7f);
		Assert.True(anim.isPlaying);
		Assert.True(a.PS.enableEmission);
		Assert.Equal(1, a.AS.volume);
		juego.hasta(() => !anim.isPlaying);
		Assert.InRange(a.AS.volume, 0.01f, 0.9f);
	}

	[Fact]
	public void social_and_shop_buttons_in_the_menu() {
		juego.menu();
		// Each social button logs an app link followed by a web link, and the leaderboard button
		// logs the highscores display.
		juego.click("mainControl likeFB");
		Assert.Contains("OpenURL: fb://page/fendenia\nOpenURL: https://www.facebook.com/fendenia", juego.log.Replace("\r", ""));
		juego.click("mainControl shareTW");
		Assert.Contains("OpenURL: htwitter://tweet?text=I%27m%20Playing%20%23XTREMESPEEDNEO", juego.log);
		Assert.Contains("OpenURL: https://twitter.com/intent/tweet?source=webclient&text=", juego.log);
		juego.click("mainControl showLeaderboar");
		Assert.Contains("PLAY GAMES: SHOWING HIGHSCORES", juego.log);
		// The purchase attempt fails, and the video adds 10 coins that reach both PlayerPrefs and
		// the label.
		juego.click("mainControl purchaseItem");
		juego.espera(1.5f / 0.7f);
		juego.click("mainControl displayVideo");
		juego.espera(3.1f / 0.7f);
		Assert.Contains("GOOGLE IAB: purchaseFailedEvent", juego.log);
		Assert.Equal(10, PlayerPrefs.GetInt("coins"));
		Assert.Equal("10", juego.texto("selectCar_coinsEntel"));
		juego.sinErrores();
	}

	[Fact]
	public void coins_and_purchases_survive_a_restart() {
		string prefs = Path.GetTempFileName();
		// Both starts share one preferences file. 150 coins minus car 2's price leaves 50, and
		// track 2 is then only selected, not bought.
		juego.arranca(prefs, "coins=150");
		juego.espera(2.5f);
		juego.click("mainControl selectCar 2");
		juego.click("mainControl selectCar_Buy");
		juego.click("mainControl selectPista 2");
		// After the restart, the 50 coins and car 2's purchase are read back from the file, so car
		// 2 shows no price and next is enabled.
		juego.arranca(prefs);
		juego.espera(2.5f);
		mainControl m = juego.uno<mainControl>();
		Assert.Equal("50", juego.texto("selectCar_coinsEntel"));
		Assert.Equal("", m.cars[1].GetComponentInChildren<Text>().text);
		juego.click("mainControl selectCar 2");
		Assert.True(m.selectCar_next.GetComponent<Button>().enabled);
	}
}
