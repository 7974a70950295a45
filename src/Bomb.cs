using UnityEngine;

public class Bomb : MonoBehaviour {
	// Use this for initialization
	void Start () {}
	// Update is called once per frame
	void Update () {}
	/// <summary>
	/// Any collision removes the bomb after 3 seconds; a Player hit also costs 10 hit points.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="Player"){
			col.gameObject.GetComponent<FPSPlayer>().hitPoints-=10;
			Destroy(this.gameObject,3f);
		}
		
		Destroy(this.gameObject,3f);
	}
}
