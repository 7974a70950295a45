/*
 * Moves the boat along its local left axis at moveSpeed units per second. On hitting a BoatDestroy
 * object it stops, detaches that object's first child and enables that child's AdvanceEnemyAI.
 */
using UnityEngine;

public class BoatMove : MonoBehaviour {
	public float moveSpeed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			transform.Translate(Vector3.left*Time.deltaTime*moveSpeed);
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="BoatDestroy")
		{moveSpeed=0;
			print ("Boat Collides");
			col.gameObject.transform.parent=null;
			Transform enemy=col.gameObject.transform.GetChild(0);
			enemy.parent=null;
			Destroy(this.gameObject,5f);
			enemy.GetComponent<AdvanceEnemyAI>().enabled=true;
		}
	}
}
