using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors the player's hitPoints on a slider every frame. The slider's range set in the scene
/// decides how the value is scaled.
/// </summary>
public class healthbar : MonoBehaviour {


	public FPSPlayer FPSPlayerHealth;
	public Slider slid ;


	// Use this for initialization
	void Start () {

		// Starts the slider at 100 so it shows full before the first Update copies the real
		// hitPoints.
		slid.value = 100;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		slid.value = FPSPlayerHealth.hitPoints;
	
	}
}
