/*
 * Tests for the reward-video offers and the remove-ads control. Each test builds an offer whose
 * panel starts hidden and advances frames. It then checks whether the panel shows, what is logged
 * when the video starts, and what reward reaches DataSaveManager and PlayerPrefs. A failed video
 * result must hide the panel without giving anything.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class OffersTests : SceneTest {

	// An offer with its panel as a hidden child.
	static T Offer<T> () where T : MonoBehaviour {
		T offer = Make<T> (typeof(T).Name);
		new GameObject ("Panel").transform.SetParent (offer.transform);
		Panel (offer).SetActive (false);
		return offer;
	}

	static GameObject Panel (Component offer) {
		// Single throws unless the offer has exactly one child transform, so this depends on Offer
		// having attached only the panel.
		return offer.transform.Cast<Transform> ().Single ().gameObject;
	}

	static bool Shown (Component offer) {
		return Panel (offer).activeSelf;
	}

	[Fact]
	public void FireBallsShowOnTheThirdVisitAndTheVideoGivesThreeSuperShots () {
		FreeFireBalls offer = null;
		for (int visit = 1; visit <= 3; visit++) {
			Assert.False (offer != null && Shown (offer));
			Engine.Clear ();
			offer = Offer<FreeFireBalls> ();
			offer.MaxTimes = 3;
			Frames (1);
		}
		Assert.True (Shown (offer));
		string log = Log (offer.StartMyVideoAd);
		Assert.Contains ("FireBalls", log);
		Assert.Equal (3, DataSaveManager.superShots);
		Assert.Equal (3, PlayerPrefs.GetInt ("superShots"));
		Assert.False (Shown (offer));
		Assert.Equal (0, FreeFireBalls.TimesCameHome);

		// Forcing the count back to 3 and reopening the panel sets up the failed-result case: the
		// panel hides, the count resets, and the shots stay at 3.
		FreeFireBalls.TimesCameHome = 3;
		Panel (offer).SetActive (true);
		AdColony.OnV4VCResult (false, "", 0);
		Assert.False (Shown (offer));
		Assert.Equal (0, FreeFireBalls.TimesCameHome);
		Assert.Equal (3, DataSaveManager.superShots);
	}

	[Fact]
	public void AnOfferWhoseZoneIsNotConfiguredConfiguresItAgain () {
		FreeFireBalls offer = Offer<FreeFireBalls> ();
		Assert.Contains ("V4VC Ad Not Available", Log (offer.StartMyVideoAd));
		Assert.Equal (0, DataSaveManager.superShots);
		// After the unavailable attempt, the zone reports available, so the offer configured it
		// while failing.
		Assert.True (AdColony.IsV4VCAvailable ("FIREBALLS_ZONE_ID_PLACEHOLDER"));
	}

	[Fact]
	public void WithNoLivesLeftAFreeLifeIsOffered () {
		DataSaveManager.lives = 1;
		FreeLife offer = Offer<FreeLife> ();
		Frames (4);
		Assert.False (Shown (offer));

		Engine.Clear ();
		DataSaveManager.lives = 0;
		offer = Offer<FreeLife> ();
		// With no lives the panel stays hidden for two 0.25 s frames and shows only on the third.
		Frames (2);
		Assert.False (Shown (offer));
		Frames (1);
		Assert.True (Shown (offer));
		Assert.Contains ("Lives", Log (offer.StartMyVideoAd));
		Assert.Equal (1, DataSaveManager.lives);
		Assert.Equal (1, PlayerPrefs.GetInt ("lives"));
		Assert.False (Shown (offer));

		Panel (offer).SetActive (true);
		AdColony.OnV4VCResult (false, "", 0);
		Assert.False (Shown (offer));
		Assert.Equal (1, DataSaveManager.lives);
	}

	[Fact]
	public void EachVideoRewardsTheOfferThatPlayedIt () {
		DataSaveManager.lives = 0;
		FreeFireBalls.TimesCameHome = 2;
		FreeFireBalls fireBalls = Offer<FreeFireBalls> ();
		fireBalls.MaxTimes = 3;
		FreeLife life = Offer<FreeLife> ();
		// A count of 2 makes this the third visit for the fireballs, and zero lives triggers the
		// free life, so both panels show together.
		Frames (3);
		Assert.True (Shown (fireBalls) && Shown (life));

		fireBalls.StartMyVideoAd ();
		Assert.Equal (new[] { 3, 0 }, new[] { DataSaveManager.superShots, DataSaveManager.lives });
		Assert.Equal (new[] { false, true }, new[] { Shown (fireBalls), Shown (life) });
		life.StartMyVideoAd ();
		Assert.Equal (new[] { 3, 1 }, new[] { DataSaveManager.superShots, DataSaveManager.lives });
		Assert.False (Shown (life));
	}

	[Fact]
	public void TheRemoveAdsControlConnectsOnceAndAPurchaseStaysUnpaid () {
		InAppController control = Make<InAppController> ("RemoveAds");
		// Two frames must log "Connected" exactly once.
		Assert.Single (Regex.Matches (Log (() => Frames (2)), "Connected"));
		Assert.Contains ("not paid", Log (control.RemoveAds));
		Assert.False (DataSaveManager.AdsOff);
		Assert.True (control.gameObject.activeSelf);

		// With AdsOff already set, a new control hides its own object within one frame.
		DataSaveManager.AdsOff = true;
		control = Make<InAppController> ("RemoveAds");
		Frames (1);
		Assert.False (control.gameObject.activeSelf);
	}
}
