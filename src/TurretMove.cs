using UnityEngine;

public class TurretMove : MonoBehaviour {
	/// <summary>
	/// Must be assigned, because Update reads its position every frame.
	/// </summary>
	public Transform targetPlayer;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Faces the player's position mirrored through the world origin: (3,0,5) becomes
		// (-3,0,-5).
		this.transform.LookAt(-targetPlayer.position);

	}
}
