using UnityEngine;

public class DestroyAirplane : MonoBehaviour {
	// Use this for initialization
	void Start () {}
	// Update is called once per frame
	void Update () {}
	/// <summary>
	/// Removes an object tagged Airplane as soon as it enters this trigger.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Airplane"){
			Destroy(other.gameObject);
		}
	}
}
