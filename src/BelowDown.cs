using UnityEngine;

public class BelowDown : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The enemy is unparented before the delayed Destroy so it outlives the parachute; child 0
	/// must carry AdvanceEnemyAI.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="parachute")
		{
			col.gameObject.GetComponent<Rigidbody>().useGravity = true;
			
			col.gameObject.transform.parent=null;
			Transform enemy=col.gameObject.transform.GetChild(0);
			enemy.parent=null;
			Destroy(col.gameObject,5f);
			enemy.GetComponent<AdvanceEnemyAI>().enabled=true;
		}
	}
}
