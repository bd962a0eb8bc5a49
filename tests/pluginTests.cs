/*
 * Drives fendeNiaAPI together with the ad, billing and Play Games plugins, and checks what they
 * print to the captured console. veces counts how often an exact text appears in that output,
 * escaping the text so it matches literally. This is how the tests check that an ad was shown once
 * and not again.
 */
using System.Linq;
using System.Text.RegularExpressions;
using GooglePlayGames;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>fendeNiaAPI with the ad, billing and sign-in stand-ins.</summary>
public class pluginTests {

	static int veces(string texto) { return Regex.Matches(juego.log, Regex.Escape(texto)).Count; }

	[Fact]
	public void cross_promotion_once_game_over_interstitial_and_rewarded_video() {
		juego.menu();
		juego.hasta(() => juego.log.Contains("on  Rewarded Video cached: Default"));
		Assert.Contains("adPlayableEvent", juego.log);
		// Hidden as the menu opened with no video yet, the get-coins button shows once one is cached.
		Assert.NotNull(GameObject.Find("btn_get_coins"));
		// Only one start-up interstitial shows, and the cross promotion event is tracked.
		Assert.Equal(1, veces("the interstitial ad shows at Startup"));
		Assert.Contains("ANALYTICS: Tracking Event: ADS cross_promotion_chartboost", juego.log);

		juego.click("mainControl displayVideo");
		Assert.Contains("the rewarded video plays at Default", juego.log);
		juego.hasta(() => juego.log.Contains("Completed view- present reward."));
		Assert.Equal("10", juego.texto("selectCar_coinsEntel"));
		Assert.Equal(10, PlayerPrefs.GetInt("coins"));

		// Once the game-over interstitial is cached, two calls to showInterstitial show it only
		// once. Ten more seconds bring no second start-up interstitial.
		juego.hasta(() => juego.log.Contains("on Interstitial cached: GameOver"));
		fendeNiaAPI.instance.showInterstitial();
		Assert.Equal(1, veces("the interstitial ad shows at GameOver"));
		Assert.Contains("ANALYTICS: Tracking Event: ADS interstitial_chartboost", juego.log);
		fendeNiaAPI.instance.showInterstitial();
		Assert.Equal(1, veces("the interstitial ad shows at GameOver"));
		juego.espera(10);
		Assert.Equal(1, veces("the interstitial ad shows at Startup"));
		juego.sinErrores();
	}

	[Fact]
	public void billing_supported_purchase_refused_and_when_to_hide_the_button() {
		juego.menu();
		// mustHideInapp stays true until the inventory query answers with no purchases, and a
		// refused purchase keeps it false.
		Assert.True(fendeNiaAPI.instance.mustHideInapp());
		juego.hasta(() => juego.log.Contains("GOOGLE IAB: queryInventorySucceededEvent. total purchases: 0, total skus: 1"));
		Assert.False(fendeNiaAPI.instance.mustHideInapp());
		fendeNiaAPI.instance.startPurchase();
		juego.hasta(() => juego.log.Contains("GOOGLE IAB: purchaseFailedEvent: unpaid"));
		Assert.False(fendeNiaAPI.instance.mustHideInapp());
		Assert.DoesNotContain("purchaseSucceededEvent", juego.log);

		// Owning remove_ads makes the next start's query report one purchase, and mustHideInapp
		// then returns true. The finally block empties ownedProducts, a static shared by every
		// test.
		GoogleIAB.ownedProducts.Add("remove_ads");
		try {
			juego.menu();
			juego.hasta(() => juego.log.Contains("total purchases: 1"));
			Assert.True(fendeNiaAPI.instance.mustHideInapp());
		}
		finally {
			GoogleIAB.ownedProducts.Clear();
		}
		juego.sinErrores();
	}

	[Fact]
	public void sign_in_retry_leaderboard_and_score() {
		// With signedInBefore false, showing highscores before sign-in logs no leaderboard, and
		// two failed sign-ins are logged. The test then expects IsAuthenticated to be true and
		// 4242 to be stored and shown.
		PlayGamesPlatform.signedInBefore = false;
		juego.menu();
		fendeNiaAPI.instance.showHighscores();
		Assert.DoesNotContain("Play Games stand-in: leaderboard", juego.log);
		juego.hasta(() => juego.log.Contains("PLAY GAMES: Sign-in 2 failed."));
		Assert.Contains("PLAY GAMES: Sign-in failed.", juego.log);
		Assert.True(PlayGamesPlatform.Instance.IsAuthenticated());
		fendeNiaAPI.instance.submitHighscores(4242);
		Assert.Contains(4242L, PlayGamesPlatform.leaderboards["YOUR_LEADERBOARD_ID"]);
		fendeNiaAPI.instance.showHighscores();
		Assert.Matches("leaderboard YOUR_LEADERBOARD_ID: .*4242", juego.log);

		// A second start, without resetting signedInBefore, signs in as Local Player with no
		// failure logged.
		juego.menu();
		juego.hasta(() => juego.log.Contains("PLAY GAMES: Signed In: Local Player"));
		Assert.DoesNotContain("Sign-in failed", juego.log);
	}
}
