/*
 * Checks the menus, showroom and track screens through Game.Play, which feeds each test's commands
 * in order and returns what was printed. In the result, o[i] is the output of the i-th command and
 * o[0] is what printed before the first command. Saved prefs carry across scene loads within one
 * play, so tests set prefs, reload a scene and read back progress, cash and choices.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuOwnsCarOneOpensPagesAndPlaysIntoTheStore ()
	{
		// The starting prefs already mark car one collected. Moregame is inactive until ProVersion
		// is set OFF and MainMenu is reloaded, and o[8] shows that play moves to Store.
		string[] o = Game.Play("prefs", "show Moregame", "send CustomMenuManager MoreGames", "prefs ProVersion OFF", "load MainMenu", "show Moregame", "send CustomMenuManager play", "show");
		Assert.Contains("InCollection1 = Collected", o[1]);
		Assert.Contains("no active object Moregame", o[2]);
		Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=DEVELOPER_ID", o[3]);
		Assert.Contains("button on", o[6]);
		Assert.Contains("scene Store", o[8]);
	}

	[Fact]
	public void InterstitialShowsAtStartUnlessAdsAreRemoved ()
	{
		// The interstitial in o[0] comes from the starting scene, before any command. Once
		// RemoveAds 1 is saved, reloading MainMenu prints none.
		string[] o = Game.Play("prefs RemoveAds 1", "load MainMenu");
		Assert.Contains("AppLovin interstitial", o[0]);
		Assert.DoesNotContain("AppLovin", o[2]);
	}

	[Fact]
	public void ShowroomColoursChangeTheBodyAndComeBack ()
	{
		// Next turns the body Blue while the wheels keep Tyre. After two Previous presses the
		// saved MyColour is 3, and reloading Store restores that colour as White.
		string[] o = Game.Play("load Store", "send StoreMenu Next", "show StoreMenu/1/Body", "send StoreMenu Previous", "send StoreMenu Previous", "prefs", "load Store", "show StoreMenu/1/Body");
		Assert.Contains("Play Theme", o[1]);
		Assert.Contains("Body/Hood material Blue", o[3]);
		Assert.Contains("Body/wheels material Tyre", o[3]);
		Assert.Contains("MyColour = 3", o[6]);
		Assert.Contains("Body/Doors material White", o[8]);
	}

	[Fact]
	public void BuyingSpendsCashOnlyWhenItCoversThePrice ()
	{
		// Clearing InCollection1 makes car one unowned. With 999 cash the 1000 price is not
		// covered, so Race stays locked. With 1500 the buy leaves 1500 - 1000 = 500, turns Race
		// on, drops the price tag and saves ownership as True. The store's Less   Cash text has
		// three spaces, unlike the tracks screen's.
		string[] o = Game.Play("load Store", "prefs InCollection1 \"\"", "prefs TotalCash 999", "send StoreMenu Buy", "show StoreMenu", "prefs TotalCash 1500", "send StoreMenu Buy", "show StoreMenu", "prefs");
		Assert.Contains("Notification/Text \"Less   Cash\"", o[5]);
		Assert.Contains("StoreMenu/Race button off", o[5]);
		Assert.Contains("StoreMenu/Race/Locked", o[5]);
		Assert.Contains("StoreMenu/Price \"1000\"", o[5]);
		Assert.Contains("Notification/Text \"Purchased\"", o[8]);
		Assert.Contains("StoreMenu/TotalCash \"500\"", o[8]);
		Assert.Contains("StoreMenu/Race button on", o[8]);
		Assert.DoesNotContain("PriceTag", o[8]);
		Assert.Contains("InCollection1 = True", o[9]);
	}

	[Fact]
	public void StoreGoesBackRacesAndRates ()
	{
		// RateUs opens the app's store page in o[2], Back loads MainMenu, and NextLevel from Store
		// loads Tracks.
		string[] o = Game.Play("load Store", "send StoreMenu RateUs", "send StoreMenu Back", "show", "load Store", "send StoreMenu NextLevel", "show");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.app", o[2]);
		Assert.Contains("scene MainMenu", o[4]);
		Assert.Contains("scene Tracks", o[7]);
	}

	[Fact]
	public void TrackOnePagesItsCardsAndLoadsJungle ()
	{
		// One NextTrack1 plus the 0.4 wait moves card 1 to x = -850, so pages sit 850 apart and
		// positions are read only after the slide. After four Next presses Next is gone (o[12]).
		// Four Prev presses return to the first page, showing Next and no Prev (o[18]). Reopening
		// the panel starts at the first page again (o[22]).
		string[] o = Game.Play("load Tracks", "send TracksManager Track1", "show MissionsPanel1", "send TracksManager NextTrack1", "wait 0.4", "show Missions1/1", "show MissionsPanel1",
			"send TracksManager NextTrack1", "send TracksManager NextTrack1", "send TracksManager NextTrack1", "wait 0.4", "show MissionsPanel1",
			"send TracksManager PrevTrack1", "send TracksManager PrevTrack1", "send TracksManager PrevTrack1", "send TracksManager PrevTrack1", "wait 0.4", "show MissionsPanel1",
			"send TracksManager NextTrack1", "send TracksManager BackToMainPanel", "send TracksManager Track1", "show MissionsPanel1", "send TracksManager Mission4Track1", "prefs", "show");
		Assert.DoesNotContain("Prev", o[3]);
		Assert.Contains("Missions1/1 at (-850.00, 0.00, 0.00)", o[6]);
		Assert.Contains("MissionsPanel1/Prev", o[7]);
		Assert.DoesNotContain("MissionsPanel1/Next", o[12]);
		Assert.Contains("MissionsPanel1/Next", o[18]);
		Assert.DoesNotContain("Prev", o[18]);
		Assert.DoesNotContain("Prev", o[22]);
		Assert.Contains("Mission = 4", o[24]);
		Assert.Contains("scene Jungle", o[25]);
	}

	[Fact]
	public void TrackTwoUnlocksForCashThenLoadsSnow ()
	{
		// With 999 cash Track2 reports Less Cash and stays locked. With 1500 it unlocks and leaves
		// 500, but that press does not open MissionsPanel2; the next press does. One page on, card
		// 2 is centred at x = 0.
		string[] o = Game.Play("load Tracks", "prefs TotalCash 999", "send TracksManager Track2", "show TracksManager", "prefs TotalCash 1500", "send TracksManager Track2", "show TracksManager",
			"send TracksManager Track2", "send TracksManager NextTrack2", "wait 0.4", "show Missions2/2",
			"send TracksManager BackToMainPanel", "send TracksManager Track2", "show MissionsPanel2", "send TracksManager Mission2Track2", "prefs", "show");
		Assert.Contains("Notification/Text \"Less Cash\"", o[4]);
		Assert.Contains("LockLevel2", o[4]);
		Assert.Contains("Notification/Text \"Unlocked\"", o[7]);
		Assert.DoesNotContain("LockLevel2", o[7]);
		Assert.DoesNotContain("MissionsPanel2", o[7]);
		Assert.Contains("Missions2/2 at (0.00, 0.00, 0.00)", o[11]);
		Assert.DoesNotContain("Prev", o[14]);
		Assert.Contains("Levels = 2", o[16]);
		Assert.Contains("Mission = 2", o[16]);
		Assert.Contains("TotalCash = 500", o[16]);
		Assert.Contains("scene Snow", o[17]);
	}

	[Fact]
	public void LevelsLoadTheCityAndBackButtonsReturn ()
	{
		// Level7 saves Mission 7 and loads City Test scaled. BackToMainPanel closes
		// MissionsPanel1, and BackToStore loads Store.
		string[] o = Game.Play("load Tracks", "send TracksManager Level7", "prefs", "show", "load Tracks", "send TracksManager Track1", "send TracksManager BackToMainPanel", "show TracksManager", "send TracksManager BackToStore", "show");
		Assert.Contains("Mission = 7", o[3]);
		Assert.Contains("scene City Test scaled", o[4]);
		Assert.Contains("TracksManager/MainPanel", o[8]);
		Assert.DoesNotContain("MissionsPanel1", o[8]);
		Assert.Contains("scene Store", o[10]);
	}

	[Fact]
	public void CardLocksFollowSavedProgress ()
	{
		// With no saved progress only card 1 of track one is open. After Levels1Missions 3 and a
		// reload, cards 1 to 3 are open and card 4 is locked. With Levels 2 saved, no card of
		// track two shows a lock.
		string[] o = Game.Play("load Tracks", "send TracksManager Track1", "show Missions1", "prefs Levels1Missions 3", "load Tracks", "send TracksManager Track1", "show Missions1",
			"prefs Levels 2", "send TracksManager Track2", "show Missions2");
		Assert.Contains("Missions1/1 button on", o[3]);
		Assert.DoesNotContain("Missions1/1/Lock", o[3]);
		Assert.Contains("Missions1/2 button off", o[3]);
		Assert.Contains("Missions1/2/Lock", o[3]);
		Assert.Contains("Missions1/2 button on", o[7]);
		Assert.Contains("Missions1/3 button on", o[7]);
		Assert.Contains("Missions1/4 button off", o[7]);
		Assert.Contains("Missions1/4/Lock", o[7]);
		Assert.DoesNotContain("Missions1/3/Lock", o[7]);
		Assert.Contains("Missions2/1 button on", o[10]);
		Assert.DoesNotContain("Lock", o[10]);
	}

	[Fact]
	public void WinningAJungleMissionUnlocksTheNextCardOfTrackOne ()
	{
		// Winning mission 1 of track one saves Levels1Missions 2, which opens card 2 but keeps
		// card 3 locked. It leaves track two's progress unset.
		string[] o = Game.Play("load Tracks", "send TracksManager Mission1Track1", "send GameManager CloseHElpPanel", "wait 4", "send GameManager ParekedSuccesfully",
			"send GameManager MainMenu", "send StoreMenu NextLevel", "send TracksManager Track1", "show Missions1", "prefs");
		Assert.Contains("Missions1/2 button on", o[9]);
		Assert.DoesNotContain("Missions1/2/Lock", o[9]);
		Assert.Contains("Missions1/3/Lock", o[9]);
		Assert.Contains("Missions1/3 button off", o[9]);
		Assert.Contains("Levels1Missions = 2", o[10]);
		Assert.DoesNotContain("Levels2Missions", o[10]);
	}

	[Fact]
	public void ALowerWinLeavesTrackProgress ()
	{
		// A win on mission 2 leaves Levels2Missions at 4 rather than lowering it.
		string[] o = Game.Play("prefs Levels2Missions 4", "prefs Mission 2", "load Snow", "send GameManager ParekedSuccesfully", "prefs");
		Assert.Contains("Levels2Missions = 4", o[5]);
	}
}
