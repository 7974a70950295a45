/*
 * Clicks beach level buttons, which load scene 3, and checks which layout object is active,
 * pausing and resuming, the menu, restart, win and next buttons, and failing when hit points reach
 * zero.
 */
using System.Linq;
using Xunit;

public class BeachTests : HostTest {
	/// <summary>
	/// Active names starting with beachLevel; each test expects exactly one, the level number less
	/// 15 (21 gives beachLevel6, 30 gives beachLevel15).
	/// </summary>
	string[] Layouts () {
		return Active ().Where (name => name.StartsWith ("beachLevel")).ToArray ();
	}

	[Fact]
	public void EachLevelShowsOnlyItsLayout () {
		Run ("click TwentyOne");
		Assert.Equal (new[] { "beachLevel6" }, Layouts ());
	}

	[Fact]
	public void PauseFreezesAndAsksForOneAdUntilResumed () {
		Run ("click Sixteen");
		// Two clicks in a row print a single ad line; the ad comes again only after a resume.
		Assert.Equal (new[] { "ad: ShowUnityaddAndHeyzapp" }, Run ("click PauseGame", "click PauseGame"));
		string[] shown = Run ("show");
		Assert.Equal ("scene 3, timeScale 0", shown [0]);
		Assert.Contains ("pauseDialogue", shown);
		Assert.DoesNotContain ("joyStick", shown);
		Run ("click ResumeGame");
		shown = Run ("show");
		Assert.Equal ("scene 3, timeScale 1", shown [0]);
		Assert.Contains ("joyStick", shown);
		Assert.DoesNotContain ("pauseDialogue", shown);
		Assert.Equal (new[] { "ad: ShowUnityaddAndHeyzapp" }, Run ("click PauseGame"));
	}

	[Fact]
	public void MenuWinAndRestartButtons () {
		Run ("click Eighteen");
		Assert.Equal (new[] { "scene 0" }, Run ("click MenuButton"));
		Run ("click Eighteen", "click PauseGame");
		Assert.Equal (new[] { "scene 3", "ad: ShowBannnerAtTop" }, Run ("click RestartGame"));
		Assert.Equal (new[] { "beachLevel3" }, Layouts ());
		Assert.Equal ("scene 3, timeScale 1", Run ("show") [0]);
		Assert.Equal (new[] { "scene 0" }, Run ("click GameWinNext"));
	}

	[Fact]
	public void NextButtonGoesOnToLevelThirtyAndNoFurther () {
		Run ("click TwentyNine");
		Assert.Equal (new[] { "scene 3", "ad: ShowBannnerAtTop" }, Run ("click NextButton"));
		Assert.Equal (new[] { "beachLevel15" }, Layouts ());
		// Level 30 is the last: Next prints nothing, even a second later.
		Assert.Empty (Run ("click NextButton", "wait 1"));
	}

	[Fact]
	public void NoHitPointsFailsTheLevelAtOnce () {
		Run ("click Sixteen", "set Player FPSPlayer.hitPoints 0");
		Assert.Equal (new[] { "ad: ShowHeyzapp" }, Run ("wait 0"));
		string[] shown = Run ("show");
		Assert.Equal ("scene 3, timeScale 0", shown [0]);
		Assert.Contains ("levelFailDialogue", shown);
		Assert.DoesNotContain ("joyStick", shown);
		// Once the level has failed, two more seconds bring no second ad.
		Assert.Empty (Run ("wait 2"));
	}
}
