/*
 * Plays levels in scene 2 by clicking buttons, sending keys and setting fields, and checks level
 * completion and unlocking, failing, the player's health, hunger and thirst, bullet time, zoom,
 * pickups and reloading.
 */
using System.Linq;
using Xunit;

public class LevelTests : HostTest {
	static readonly string[] everyEnemy = { "destroy Soldier1", "destroy Soldier2", "destroy Paratrooper", "destroy Marine", "destroy Tank" };

	[Fact]
	public void ClearingTheLevelShowsTheCompletePanel () {
		Run ("click Fifteen");
		Run (everyEnemy);
		Run ("wait 0.5");
		Assert.DoesNotContain ("joyStick", Active ());
		Assert.DoesNotContain ("levelCompletePanel", Active ());
		// The complete panel and its ad come between 0.5 and 2.5 seconds after the last enemy
		// goes, and the game then freezes; level 15 shows no next button.
		Assert.Equal (new[] { "ad: ShowUnityaddAndAdmob" }, Run ("wait 1", "wait 1"));
		string[] shown = Run ("show");
		Assert.Equal ("scene 2, timeScale 0", shown [0]);
		Assert.Contains ("levelCompletePanel", shown);
		Assert.DoesNotContain ("nextbutton", shown);
		Assert.DoesNotContain ("pausegameButton", shown);
	}

	[Fact]
	public void ClearingTheSoldiersUnlocksTheNextLevelWhileTheTankFights () {
		// With the tank left alive the level is not complete, yet the menu already shows level 8
		// unlocked and level 9 still locked.
		Run ("click Seven", "destroy Soldier1", "destroy Soldier2", "destroy Paratrooper", "destroy Marine", "wait 1.5");
		Assert.DoesNotContain ("levelCompletePanel", Active ());
		Run ("load 0");
		Assert.DoesNotContain ("level8lock", Active ());
		Assert.Contains ("level9lock", Active ());
	}

	[Fact]
	public void NoHitPointsFailsTheLevelAfterASecond () {
		Run ("load 2", "destroy Tank", "set Player FPSPlayer.hitPoints 0", "wait 0.9");
		// Unlike the beach map, which fails at the next frame, this map waits between 0.9 and 1.1
		// seconds before the fail dialogue.
		Assert.DoesNotContain ("levelFailDialogue", Active ());
		Assert.Equal (new[] { "ad: ShowHeyzapp" }, Run ("wait 0.2", "wait 1"));
		string[] shown = Run ("show");
		Assert.Equal ("scene 2, timeScale 0", shown [0]);
		Assert.Contains ("levelFailDialogue", shown);
		Assert.DoesNotContain ("pausegameButton", shown);
		Assert.DoesNotContain ("joyStick", shown);
	}

	[Fact]
	public void DamageAndHealingShowOnTheHud () {
		Run ("click one", "destroy Tank");
		// 30 damage takes 100 to 70 and plays the small pain sound; a second's wait comes before
		// each later hit.
		Assert.Equal (new[] { "sound: painLittle" }, Run ("click ApplyDamage 30"));
		Assert.Equal ("70", Show ("healthGuiObj(Clone)", "GUIText.text"));
		Assert.Equal ("RGBA(0.22, 0, 0, 6)", Show ("painFadeObj(Clone)", "GUITexture.color"));
		Assert.Equal ("70", Show ("HealthBar", "Slider.value"));
		Run ("wait 1", "click ApplyDamage 30.4");
		// 30.4 more leaves 39.6 hit points, shown as 40 and in yellow; 15 more turn the text red.
		Assert.Equal ("40", Show ("healthGuiObj(Clone)", "GUIText.text"));
		Assert.Equal (UnityEngine.Color.yellow.ToString (), Show ("healthGuiObj(Clone)", "GUIText.material.color"));
		Run ("wait 1", "click ApplyDamage 15");
		Assert.Equal (UnityEngine.Color.red.ToString (), Show ("healthGuiObj(Clone)", "GUIText.material.color"));
		Run ("click HealPlayer 500");
		// Healing stops at 200 hit points while the slider stays at 100.
		Assert.Equal ("200", Show ("Player", "FPSPlayer.hitPoints"));
		Assert.Equal ("100", Show ("HealthBar", "Slider.value"));
	}

	[Fact]
	public void HealthRegeneratesAfterTheDelay () {
		Run ("click one", "destroy Tank", "click ApplyDamage 30", "wait 6.9");
		// Regeneration starts between 6.9 and 7.4 seconds after the hit and reaches 100 about two
		// seconds later, without going past 101.
		Assert.Equal ("70", Show ("Player", "FPSPlayer.hitPoints"));
		Run ("wait 0.5");
		Assert.InRange (Number ("Player", "FPSPlayer.hitPoints"), 71f, 85f);
		Run ("wait 2");
		Assert.InRange (Number ("Player", "FPSPlayer.hitPoints"), 100f, 101f);
	}

	[Fact]
	public void DyingPlaysTheDeathSoundAndEndsHealing () {
		// Skip(3) drops the ad, scene and banner lines that click one prints; a 100-point hit
		// plays the big pain sound and then the death sound.
		Assert.Equal (new[] { "sound: painBig", "sound: die" }, Run ("click one", "destroy Tank", "click ApplyDamage 100").Skip (3));
		Run ("click ApplyDamage 10", "click HealPlayer 50");
		// After death, damage and healing leave hit points at 0.
		Assert.Equal ("0", Show ("Player", "FPSPlayer.hitPoints"));
		Assert.Equal (new[] { "ad: ShowHeyzapp" }, Run ("wait 1.5"));
	}

	[Fact]
	public void HungerAndThirstRiseThenHurt () {
		Run ("click one", "destroy Tank", "wait 7.2");
		Assert.Equal ("1", Show ("Player", "FPSPlayer.hungerPoints"));
		Assert.Equal ("1", Show ("thirstGuiObj(Clone)", "GUIText.text"));
		// From 99, seven seconds take hunger to 100 and cost 10 hit points; three more seconds
		// cost another 10.
		Run ("set Player FPSPlayer.hungerPoints 99", "set Player FPSPlayer.thirstPoints 99", "wait 7");
		Assert.Equal ("100", Show ("hungerGuiObj(Clone)", "GUIText.text"));
		Assert.Equal ("90", Show ("Player", "FPSPlayer.hitPoints"));
		Run ("wait 3");
		Assert.Equal ("80", Show ("Player", "FPSPlayer.hitPoints"));
	}

	[Fact]
	public void BulletTimeEasesInAndOut () {
		Run ("click one", "destroy Tank");
		Assert.Equal (new[] { "sound: enterBulletTimeFx" }, Run ("key B"));
		// Right after B the pitch lies between its two ends, so bullet time eases in; a second
		// later the time scale is 0.35.
		Assert.InRange (Number ("Player", "AudioSource.pitch"), 0.36f, 0.99f);
		Run ("wait 1");
		Assert.Equal ("scene 2, timeScale 0.35", Run ("show") [0]);
		Assert.Equal (new[] { "sound: exitBulletTimeFx" }, Run ("key B", "wait 1"));
		Assert.Equal ("scene 2, timeScale 1", Run ("show") [0]);
	}

	[Fact]
	public void TapZoomsAndALongHoldUnzooms () {
		Run ("click one", "key Mouse1");
		Assert.Equal ("True", Show ("Player", "FPSPlayer.zoomed"));
		Assert.Equal ("False", Show ("CrosshairGuiObj(Clone)", "GUITexture.enabled"));
		// After another tap and the long hold of key Mouse1 1 the view is unzoomed, and the
		// crosshair returns between 0.1 and 0.3 seconds later.
		Run ("key Mouse1", "key Mouse1 1", "wait 0.1");
		Assert.Equal ("False", Show ("Player", "FPSPlayer.zoomed"));
		Assert.Equal ("False", Show ("CrosshairGuiObj(Clone)", "GUITexture.enabled"));
		Run ("wait 0.2");
		Assert.Equal ("True", Show ("CrosshairGuiObj(Clone)", "GUITexture.enabled"));
	}

	[Fact]
	public void UsablePickupInReachShowsItsReticleAndTakesF () {
		Run ("click one", "wait 0.5");
		Assert.Equal ("aimingReticle", Show ("CrosshairGuiObj(Clone)", "GUITexture.texture"));
		// A health pack at (0, 1.6, 1.5) shows its reticle at half alpha and F sets cancelSprint;
		// at (0, 1.6, 3) the aiming reticle returns.
		Run ("set HealthPack Transform.position 0,1.6,1.5", "wait 0.1");
		Assert.Equal ("healthPickupReticle", Show ("CrosshairGuiObj(Clone)", "GUITexture.texture"));
		Assert.Equal ("RGBA(1, 1, 1, 0.5)", Show ("CrosshairGuiObj(Clone)", "GUITexture.color"));
		Assert.Equal ("False", Show ("Player", "FPSRigidBodyWalker.cancelSprint"));
		Run ("key F");
		Assert.Equal ("True", Show ("Player", "FPSRigidBodyWalker.cancelSprint"));
		Run ("set HealthPack Transform.position 0,1.6,3", "wait 0.1");
		Assert.Equal ("aimingReticle", Show ("CrosshairGuiObj(Clone)", "GUITexture.texture"));
	}

	[Fact]
	public void HoldingRReloadsTheLevel () {
		Run ("click one", "destroy Tank", "click ApplyDamage 30", "key R", "wait 1.9");
		// Holding R has disabled the gun at 1.9 seconds; by 2.1 the level reloads with hit points
		// back at 100.
		Assert.Equal ("False", Show ("Gun", "WeaponBehavior.enabled"));
		Assert.Equal (new[] { "scene 2", "ad: ShowBannnerAtTop" }, Run ("wait 0.2"));
		Assert.Equal ("100", Show ("Player", "FPSPlayer.hitPoints"));
	}
}
