// The scenes that the host builds in place of Unity's scene files: 0 the main menu, 1 the StartApp
// back plugin, 2 a level, 3 the same level with Beach_GUI; any other index is empty. Each public
// GameObject, AudioClip, Sprite or Texture2D field that a scene leaves unset gets an object named
// after the field: the scene's object of that name if it has one, else a new one (blank art).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public static void Build (int level) {
		if (level == 0)
			Menu ();
		else if (level == 1)
			new GameObject ("StartAppBackPlugin").AddComponent<StartAppBackPlugin> ();
		else if (level == 2 || level == 3)
			Level (level == 3);
		foreach (MonoBehaviour b in Runtime.objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToArray ())
			foreach (FieldInfo f in b.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
				if (f.GetValue (b) == null)
					f.SetValue (b, Art (f.FieldType, f.Name));
	}

	static object Art (Type type, string name) {
		if (type == typeof (GameObject))
			return Named (name);
		if (type == typeof (AudioClip))
			return new AudioClip { name = name };
		if (type == typeof (Sprite))
			return new Sprite { name = name };
		return type == typeof (Texture2D) ? new Texture2D { name = name } : null;
	}

	static GameObject Named (string name) {
		return Runtime.objects.FirstOrDefault (o => o.name == name) ?? new GameObject (name);
	}

	static void Menu () {
		new GameObject ("MainMenu").AddComponent<MainMenuScript> ();
		new GameObject ("soundButton").AddComponent<Image> ();
		GameObject loading = new GameObject ("Loading");
		loading.AddComponent<Loading> ();
		foreach (GameObject hidden in new[] { loading, Named ("sceneSelectionPanel"), Named ("beachlevelPanel"), Named ("buildinglevelPanel"), Named ("QuitePanel") })
			hidden.SetActive (false);
	}

	static void Level (bool beach) {
		GameObject player = Box ("Player", 0f, 1f, 0f, 1f, 2f, 1f);
		player.tag = "Player";
		player.AddComponent<AudioSource> ();
		player.AddComponent<InputControl> ();
		player.AddComponent<FPSRigidBodyWalker> ();
		player.AddComponent<Ironsights> ().zoomMode = Ironsights.zoomType.both;
		player.AddComponent<WorldRecenter> ();
		FPSPlayer fps = player.AddComponent<FPSPlayer> ();
		fps.regenerateHealth = fps.usePlayerHunger = fps.usePlayerThirst = true;
		fps.rayMask = new LayerMask { value = -1 };

		GameObject cameraRoot = Make ("CameraRoot", player.transform, 0f, 1.6f, 0f);
		cameraRoot.AddComponent<SmoothMouseLook> ();
		GameObject mainCamera = Make ("MainCamera", cameraRoot.transform, 0f, 1.6f, 0f);
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera> ();
		GameObject weapon = Make ("Weapon", player.transform, 0f, 1.4f, 0.3f);
		PlayerWeapons weapons = weapon.AddComponent<PlayerWeapons> ();
		weapon.AddComponent<WeaponEffects> ();
		GameObject gun = Make ("Gun", weapon.transform, 0f, 1.4f, 0.3f);
		WeaponBehavior gunBehavior = gun.AddComponent<WeaponBehavior> ();
		gunBehavior.bulletsPerClip = gunBehavior.bulletsToReload = 30;
		gunBehavior.canZoom = gunBehavior.showAimingCrosshair = true;
		weapons.CurrentWeaponBehaviorComponent = gunBehavior;
		weapons.weaponOrder = new[] { gun };
		fps.weaponObj = weapon;
		fps.children = new[] { weapon };

		fps.levelLoadFadeObj = Prefab ("levelLoadFadeObj", typeof (LevelLoadFade));
		fps.painFadeObj = Prefab ("painFadeObj", typeof (GUITexture), typeof (PainFade));
		fps.healthGuiObj = TextPrefab ("healthGuiObj", typeof (HealthText));
		fps.hungerGuiObj = TextPrefab ("hungerGuiObj", typeof (HungerText));
		fps.thirstGuiObj = TextPrefab ("thirstGuiObj", typeof (ThirstText));
		fps.helpGuiObj = Prefab ("helpGuiObj");
		fps.CrosshairGuiObj = Prefab ("CrosshairGuiObj", typeof (GUITexture));

		GameObject bar = new GameObject ("HealthBar");
		Slider slider = bar.AddComponent<Slider> ();
		slider.maxValue = 100f;
		healthbar barScript = bar.AddComponent<healthbar> ();
		barScript.FPSPlayerHealth = fps;
		barScript.slid = slider;

		Soldier ("Soldier1", null, -8f, 1f, 30f, true);
		Soldier ("Soldier2", null, 8f, 1f, 30f, true);
		GameObject pack = Box ("HealthPack", 6f, 1f, 0f, 0.5f, 0.5f, 0.5f);
		pack.tag = "Usable";
		pack.AddComponent<HealthPickup> ();

		GameObject tank = Box ("Tank", 0f, 1f, 40f, 3f, 2f, 4f);
		tank.tag = "Tank";
		TankMovement drive = tank.AddComponent<TankMovement> ();
		drive.targetPlayer = player.transform;
		drive.enemyTank = tank.transform;
		drive.rayCastPoint = Make ("RayCastPoint", tank.transform, 0f, 0f, 37f).transform;
		drive.balood = Prefab ("balood");
		TankHealth tankHealth = tank.AddComponent<TankHealth> ();
		tankHealth.MaxHealth = 100f;
		tankHealth.Redbar = Make ("Redbar", tank.transform, 0f, 2.5f, 40f);
		tankHealth.Fire = Make ("TankFire", tank.transform, 0f, 1f, 40f);
		tankHealth.canonshoot = Make ("canonshoot", tank.transform, 0f, 1.5f, 38f);
		tank.AddComponent<AudioSource> ();

		Make ("Turret", null, 10f, 1f, 10f).AddComponent<TurretMove> ().targetPlayer = player.transform;

		GameObject plane = Box ("Airplane", -20f, 30f, 20f, 4f, 1f, 4f);
		plane.tag = "Airplane";
		plane.AddComponent<AeroplaneHealth> ().Fire = Make ("AirplaneFire", plane.transform, -20f, 30f, 20f);
		plane.AddComponent<AudioSource> ();
		Box ("AirplaneExit", -60f, 30f, 20f, 10f, 10f, 10f, true).AddComponent<DestroyAirplane> ();

		GameObject bomb = Box ("Bomb", -10f, 1f, -10f, 0.5f, 0.5f, 0.5f);
		bomb.AddComponent<Bomb> ();
		bomb.AddComponent<Rigidbody> ();

		GameObject chute = Box ("Parachute", 20f, 20f, -10f, 2f, 2f, 2f);
		chute.tag = "parachute";
		chute.AddComponent<Rigidbody> ();
		Soldier ("Paratrooper", chute.transform, 20f, 19f, -10f, false);
		Box ("LandingZone", 20f, 0f, -10f, 10f, 1f, 10f, true).AddComponent<BelowDown> ();

		Box ("Boat", 30f, 0.5f, 30f, 2f, 1f, 4f).AddComponent<BoatMove> ().moveSpeed = 2f;
		GameObject shore = Box ("Shore", 20f, 0.5f, 30f, 2f, 2f, 10f);
		shore.tag = "BoatDestroy";
		Soldier ("Marine", shore.transform, 20f, 1.5f, 30f, false);

		if (beach) {
			Beach_GUI gui = new GameObject ("Beach_GUI").AddComponent<Beach_GUI> ();
			gui.levelCompleteDialogue = Named ("levelCompletePanel");
			gui.pauseGameButton = Named ("pausegameButton");
		}
	}

	static GameObject Make (string name, Transform parent, float x, float y, float z) {
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.position = new Vector3 (x, y, z);
		return go;
	}

	/// <summary>A top-level object with a collider box of the given size.</summary>
	static GameObject Box (string name, float x, float y, float z, float width, float height, float depth, bool trigger = false) {
		GameObject go = Make (name, null, x, y, z);
		go.transform.localScale = new Vector3 (width, height, depth);
		go.AddComponent<Collider> ().isTrigger = trigger;
		return go;
	}

	static void Soldier (string name, Transform parent, float x, float y, float z, bool ai) {
		GameObject go = Make (name, parent, x, y, z);
		go.tag = "Flesh";
		go.AddComponent<AdvanceEnemyAI> ().enabled = ai;
	}

	static GameObject Prefab (string name, params Type[] components) {
		GameObject go = new GameObject (name);
		foreach (Type t in components)
			go.AddComponent (t);
		Runtime.Prefab (go);
		return go;
	}

	/// <summary>A GUIText and its text script, with a child holding the same two.</summary>
	static GameObject TextPrefab (string name, Type text) {
		GameObject go = Prefab (name, typeof (GUIText), text);
		Prefab (name + "Shadow", typeof (GUIText), text).transform.parent = go.transform;
		return go;
	}
}
