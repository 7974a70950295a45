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
		this.transform.LookAt(targetPlayer.position);

	}
}
