/*
 * Drives the main menu (scene 0) through its panels, level locks, sound setting, level buttons,
 * quit dialogue, More and NextScene buttons, and scene 1, and checks the error lines for unknown
 * names. Restart builds a new host over the same stored PlayerPrefs, which lets the sound test see
 * a setting kept across runs.
 */
using Xunit;

public class MenuTests : HostTest {
	[Fact]
	public void PanelsOpenAndGoBack () {
		Run ("click PlayButtonFunction");
		string[] shown = Active ();
		Assert.Contains ("sceneSelectionPanel", shown);
		Assert.DoesNotContain ("PalyButton", shown);
		Assert.DoesNotContain ("soundButton", shown);
		Assert.DoesNotContain ("More", shown);
		Run ("click BeachGamePlayButton");
		Assert.Contains ("beachlevelPanel", Active ());
		Assert.DoesNotContain ("sceneSelectionPanel", Active ());
		Run ("click BackButtonf");
		Assert.Contains ("sceneSelectionPanel", Active ());
		Assert.DoesNotContain ("beachlevelPanel", Active ());
		// Escape from a level panel goes back to the main buttons and leaves Number at 0.
		Run ("click BuildingGamePlayButton", "key Escape");
		shown = Active ();
		Assert.DoesNotContain ("buildinglevelPanel", shown);
		Assert.Contains ("PalyButton", shown);
		Assert.Contains ("More", shown);
		Assert.Equal ("0", Show ("MainMenu", "MainMenuScript.Number"));
		Restart ();
		Run ("click PlayButtonFunction", "click SelectionPanelBackButton");
		shown = Active ();
		Assert.Contains ("PalyButton", shown);
		Assert.DoesNotContain ("sceneSelectionPanel", shown);
		Assert.Equal ("0", Show ("MainMenu", "MainMenuScript.Number"));
		Assert.Equal (new[] { "ad: ShowStartApp" }, Run ("key Escape"));
		Assert.Contains ("QuitePanel", Active ());
		// Number reads 1 while help is shown; Mouse0 and the help back button bring it back to 0,
		// as does the mixed sequence below, after which Escape still opens the quit panel.
		Run ("click NoButton", "click PlayButtonFunction", "click BackButtonFunction", "click HelpButton");
		Assert.Equal ("1", Show ("MainMenu", "MainMenuScript.Number"));
		Run ("key Mouse0", "click HelpBackButton");
		Assert.Equal ("0", Show ("MainMenu", "MainMenuScript.Number"));
		Run ("click HelpButton", "key Escape", "key Mouse0", "click HelpButton", "key Mouse0", "key Mouse0");
		Assert.Equal ("0", Show ("MainMenu", "MainMenuScript.Number"));
		Run ("key Escape");
		Assert.Contains ("QuitePanel", Active ());
	}

	[Fact]
	public void LocksShowUntilUnlocked () {
		string[] shown = Active ();
		// At start every lock from level 2 to 30 is shown except level16lock.
		for (int level = 2; level <= 30; level++)
			Assert.Equal (level == 16 ? 0 : 1, Count (shown, "level" + level + "lock"));
		Run ("click UnlockButton");
		// Names ending in Unlock are left out so the unlock controls themselves don't count as
		// locks.
		Assert.DoesNotContain (Active (), name => name.EndsWith ("lock") && !name.EndsWith ("Unlock"));
	}

	[Fact]
	public void SoundSettingIsKeptAcrossRuns () {
		Run ("click soundOnOffButton");
		Assert.Equal ("SoundOffSprite", Show ("soundButton", "Image.sprite"));
		Restart ();
		Assert.Equal ("SoundOffSprite", Show ("soundButton", "Image.sprite"));
		// With sound off, damage in level one prints no sound lines.
		Assert.DoesNotContain (Run ("click one", "click ApplyDamage 30"), line => line.StartsWith ("sound:"));
		Run ("load 0", "click soundOnOffButton");
		Assert.Equal ("SoundOnSprite", Show ("soundButton", "Image.sprite"));
		Assert.Contains ("sound: painLittle", Run ("click one", "click ApplyDamage 30"));
	}

	[Fact]
	public void LevelButtonsLoadTheirMap () {
		Assert.Equal (new[] { "ad: ShowInterstitial", "scene 2", "ad: ShowBannnerAtTop" }, Run ("click one"));
		Run ("load 0");
		Assert.Equal (new[] { "ad: ShowInterstitial", "scene 3", "ad: ShowBannnerAtTop" }, Run ("click Thirty"));
		Assert.Contains ("beachLevel15", Active ());
	}

	[Fact]
	public void EscapeAsksToQuit () {
		Assert.Equal (new[] { "ad: ShowStartApp" }, Run ("key Escape"));
		Assert.Contains ("QuitePanel", Active ());
		Run ("key Escape");
		Assert.DoesNotContain ("QuitePanel", Active ());
		// Escape with NoButton now prints nothing, while the opening after that prints the ad
		// again before YesButton quits.
		Assert.Empty (Run ("key Escape", "click NoButton"));
		Assert.DoesNotContain ("QuitePanel", Active ());
		Assert.Equal (new[] { "ad: ShowStartApp", "quit" }, Run ("key Escape", "click YesButton"));
	}

	[Fact]
	public void MoreOpensTheDeveloperPageAndNextSceneLoadsFour () {
		Assert.Equal (new[] { "open https://play.google.com/store/apps/developer?id=Example+Developer" }, Run ("click MoreButton"));
		Assert.Equal (new[] { "scene 4" }, Run ("click NextScene"));
	}

	[Fact]
	public void BackPluginLoadsAdAndQuitsOnEscape () {
		Assert.Equal (new[] { "scene 1", "ad: loadAd" }, Run ("load 1"));
		// In scene 1 Escape quits at once, with no ad.
		Assert.Equal (new[] { "quit" }, Run ("key Escape"));
	}

	[Fact]
	public void UnknownNamesAreReported () {
		// Each bad name gives one error line, in command order.
		Assert.Equal (new[] { "no method Fly", "no key Q", "no object Ghost", "no member FPSPlayer.x" },
			Run ("click Fly", "key Q", "destroy Ghost", "show MainMenu FPSPlayer.x"));
	}
}
