// Stand-ins for the first-person kit that FPSPlayer drives (input, walker, weapons, pickups,
// fades, HUD texts) and for the soldiers' AI. Not the kit: only the fields that FPSPlayer reads
// and the few behaviours that it calls.
using UnityEngine;

public class Ironsights : MonoBehaviour {
	public enum zoomType { hold, toggle, both }
	public zoomType zoomMode = zoomType.both;
	public bool reloading;
}

/// <summary>Reads the keys each frame: B pressed, Mouse1, F and R held.</summary>
public class InputControl : MonoBehaviour {
	public bool bulletTimePress, zoomHold, useHold, restartHold;

	void Update () {
		bulletTimePress = Input.GetKeyDown (KeyCode.B);
		zoomHold = Input.GetMouseButton (1);
		useHold = Input.GetKey (KeyCode.F);
		restartHold = Input.GetKey (KeyCode.R);
	}
}

public class FPSRigidBodyWalker : MonoBehaviour {
	public bool holdingBreath, drowning, cancelSprint, proneMove, hideWeapon, holdingObject, canRun;
	public float inputX, inputY, sprintStopTime, playerHeightMod;
}

public class PlayerWeapons : MonoBehaviour {
	public WeaponBehavior CurrentWeaponBehaviorComponent;
	public GameObject[] weaponOrder;
	public int totalWeapons, maxWeapons;
	public bool switching;
}

public class WeaponBehavior : MonoBehaviour {
	public bool canZoom, unarmed, showAimingCrosshair, lastReload, addsToTotalWeaps, haveWeapon, dropWillDupe;
	public float meleeSwingDelay, reloadLastStartTime, reloadLastTime;
	public int bulletsPerClip, bulletsToReload;
}

public class WeaponPickup : MonoBehaviour {
	public int weaponNumber;
	public Texture2D weaponPickupReticle;
	public bool removeOnUse;
}

public class HealthPickup : MonoBehaviour {
	public Texture2D healthPickupReticle;
}

public class AmmoPickup : MonoBehaviour {
	public Texture2D ammoPickupReticle;
}

public class WorldRecenter : MonoBehaviour {
}

public class SmoothMouseLook : MonoBehaviour {
}

public class WeaponEffects : MonoBehaviour {
}

public class AdvanceEnemyAI : MonoBehaviour {
}

/// <summary>Fading into view removes itself after the time; otherwise it reloads the level.</summary>
public class LevelLoadFade : MonoBehaviour {
	public void FadeAndLoadLevel (Color fadeColor, float fadeLength, bool fadeIntoView) {
		if (fadeIntoView)
			Destroy (gameObject, fadeLength);
		else
			Invoke ("LoadLevel", fadeLength);
	}

	void LoadLevel () {
		Application.LoadLevel (Application.loadedLevel);
	}
}

public class PainFade : MonoBehaviour {
	public void FadeIn (Color color, Texture2D texture, float fadeLength) {
		GUITexture screen = GetComponent<GUITexture> ();
		screen.color = color;
		screen.texture = texture;
		Destroy (gameObject, fadeLength);
	}
}

/// <summary>Each Update shows its number in the object's GUIText.</summary>
public abstract class KitText : MonoBehaviour {
	public Color textColor = Color.white;

	protected abstract float Shown { get; }

	void Update () {
		guiText.text = Runtime.Num (Shown);
	}
}

public class HealthText : KitText {
	public float healthGui;
	protected override float Shown { get { return healthGui; } }
}

public class HungerText : KitText {
	public float hungerGui;
	protected override float Shown { get { return hungerGui; } }
}

public class ThirstText : KitText {
	public float thirstGui;
	protected override float Shown { get { return thirstGui; } }
}
