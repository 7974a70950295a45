/*
 * Starts level one (scene 2) with click one and times each enemy through waits: the tank's drive,
 * fire, health bar and death, the turret's aim, the aeroplane, a bomb, the parachute and the boat.
 * Several tests first destroy the tank, whose shots would otherwise print lines and cost hit
 * points.
 */
using Xunit;

public class EnemyTests : HostTest {
	[Fact]
	public void TankDrivesUpAndFiresEveryFiveSeconds () {
		// The first shot falls between 1.9 and 2.1 seconds after the level starts and costs the
		// player 5 hit points.
		Assert.DoesNotContain ("Firing", Run ("click one", "wait 1.9"));
		Assert.Equal (new[] { "Firing", "yes", "sound: tankFireSound" }, Run ("wait 0.2"));
		Assert.Equal ("95", Show ("Player", "FPSPlayer.hitPoints"));
		Assert.Contains ("balood(Clone)", Active ());
		Run ("wait 2.1");
		Assert.DoesNotContain ("balood(Clone)", Active ());
		// The tank has stopped with z in 19.9 to 20 and stays there through the next shot, about
		// five seconds after the first.
		Assert.InRange (Number ("Tank", "Transform.position.z"), 19.9f, 20f);
		Assert.Contains ("Firing", Run ("wait 3"));
		Assert.InRange (Number ("Tank", "Transform.position.z"), 19.9f, 20f);
	}

	[Fact]
	public void TankHealthShrinksTheBarAndKillsTheTank () {
		Run ("click one", "set Tank TankHealth.Cur_Health 30", "wait 0");
		Assert.Equal ("0.3", Show ("Redbar", "Transform.localScale.x"));
		Assert.Equal (new[] { "sound: tankDestroySound" }, Run ("set Tank TankHealth.Cur_Health 0", "wait 1"));
		Assert.Equal ("0", Show ("Redbar", "Transform.localScale.x"));
		Assert.Contains ("TankFire", Active ());
		Assert.DoesNotContain ("canonshoot", Active ());
		// The tank is still there 6.8 seconds after its health reached zero and gone by 7.1, and
		// the destroy sound plays only once.
		Assert.DoesNotContain ("sound: tankDestroySound", Run ("wait 5.8"));
		Assert.Contains ("Tank", Active ());
		Run ("wait 0.3");
		Assert.DoesNotContain ("Tank", Active ());
	}

	[Fact]
	public void TurretFacesThePlayer () {
		Run ("click one", "wait 0");
		// The turret's forward follows the player: once the player is at (10, 1, 30) it points
		// straight along +z.
		Assert.Equal ("(-0.71, 0, -0.71)", Show ("Turret", "Transform.forward"));
		Run ("set Player Transform.position 10,1,30", "wait 0");
		Assert.Equal ("(0, 0, 1)", Show ("Turret", "Transform.forward"));
	}

	[Fact]
	public void AeroplaneBurnsThenGoesOrLeavesThroughTheExit () {
		Run ("click one", "set Airplane AeroplaneHealth.Cur_Health 0");
		Assert.Equal (new[] { "sound: aircraftDestroySound" }, Run ("wait 0.9"));
		Assert.Contains ("AirplaneFire", Active ());
		Run ("wait 0.2");
		Assert.DoesNotContain ("Airplane", Active ());
		// After a fresh load of scene 2, an aeroplane moved to (-60, 30, 20) is gone within one
		// frame.
		Run ("load 2", "set Airplane Transform.position -60,30,20", "wait 0");
		Assert.DoesNotContain ("Airplane", Active ());
	}

	[Fact]
	public void BombHurtsThePlayerAndGoesThreeSecondsAfterAnyHit () {
		Run ("click one", "destroy Tank", "set Bomb Transform.position 0,1,0", "wait 0");
		Assert.Equal ("90", Show ("Player", "FPSPlayer.hitPoints"));
		Run ("wait 2.9");
		Assert.Contains ("Bomb", Active ());
		Run ("wait 0.2");
		Assert.DoesNotContain ("Bomb", Active ());
		// A bomb at (20, 0.5, 30) is also gone by 3.1 seconds but leaves the player at 100 hit
		// points, where the one at (0, 1, 0) cost 10.
		Run ("load 2", "destroy Tank", "set Bomb Transform.position 20,0.5,30", "wait 3.1");
		Assert.DoesNotContain ("Bomb", Active ());
		Assert.Equal ("100", Show ("Player", "FPSPlayer.hitPoints"));
	}

	[Fact]
	public void ParachuteLandsAndFreesTheParatrooper () {
		Run ("click one", "set Parachute Transform.position 20,1,-10", "wait 0");
		Assert.Equal ("True", Show ("Parachute", "Rigidbody.useGravity"));
		Assert.Equal ("True", Show ("Paratrooper", "AdvanceEnemyAI.enabled"));
		Assert.Equal ("null", Show ("Paratrooper", "Transform.parent"));
		Run ("wait 4.9");
		Assert.Contains ("Parachute", Active ());
		Run ("wait 0.2");
		Assert.DoesNotContain ("Parachute", Active ());
		Assert.Contains ("Paratrooper", Active ());
	}

	[Fact]
	public void BoatLandsTheMarineAtTheShore () {
		Run ("click one", "destroy Tank", "wait 1");
		Assert.InRange (Number ("Boat", "Transform.position.x"), 27.9f, 28.1f);
		// The boat reaches the shore within the next 3.2 seconds, prints Boat Collides once and
		// frees the marine; it then stands still for 4.7 seconds and is gone by 4.9.
		Assert.Equal (new[] { "Boat Collides" }, Run ("wait 3.2"));
		Assert.Equal ("True", Show ("Marine", "AdvanceEnemyAI.enabled"));
		Assert.Equal ("null", Show ("Marine", "Transform.parent"));
		float stopped = Number ("Boat", "Transform.position.x");
		Run ("wait 4.7");
		Assert.Equal (stopped, Number ("Boat", "Transform.position.x"));
		Run ("wait 0.2");
		Assert.DoesNotContain ("Boat", Active ());
		Assert.Contains ("Marine", Active ());
	}
}
