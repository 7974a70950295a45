/*
 * Moves the tank along its local backward axis until the enemyTank transform is within 20 units of
 * the target, and every 5 seconds after a 2-second delay casts a ray toward the target, spawning a
 * short-lived effect and taking 5 hit points from a Player-tagged hit.
 */
using UnityEngine;

public class TankMovement : MonoBehaviour {

	public Transform enemyTank;
	public Transform targetPlayer;

	public Transform rayCastPoint;
	RaycastHit hit;

	public GameObject muzzleFlash;
	public AudioClip tankFireSound;
	AudioSource audioSource;
	bool soundPlay;

	public GameObject balood;

	public float moveSpeed = 5f;
	// Use this for initialization
	void Start () {
		audioSource = GetComponent<AudioSource>();
		audioSource.clip = tankFireSound;
		muzzleFlash.SetActive(false);
		InvokeRepeating("Firing", 2f, 5f);
	}
	
	// Update is called once per frame
	void Update () {
		Debug.DrawLine (rayCastPoint.position, targetPlayer.position, Color.red);

		// Scaling by deltaTime makes moveSpeed units per second; once it is zeroed the tank stops
		// for good.
		transform.Translate(-Vector3.forward * Time.deltaTime * moveSpeed);

		float distance = Vector3.Distance(enemyTank.transform.position, targetPlayer.transform.position);

		if (distance <= 20)
		{
			moveSpeed = 0;
		}
	}

	void Firing ()
	{
		print("Firing");
		Vector3 toPlayer = targetPlayer.position - transform.position;

		// Adds 2 units of height to the aim direction; the ray starts at rayCastPoint, but the
		// direction is measured from this transform.
		Vector3 aim = new Vector3(toPlayer.x, toPlayer.y+2, toPlayer.z);


		if (Physics.Raycast(rayCastPoint.position, aim, out hit, 1000f))
		{



			{
				if (hit.collider.gameObject.tag == "Player")
				{
					print ("yes");
										GameObject impact = Instantiate (balood, hit.point, balood.transform.rotation) as GameObject;

										Destroy (impact, 2f);

					hit.collider.gameObject.GetComponent<FPSPlayer>().hitPoints -= 5f;

				}
			}

			muzzleFlash.SetActive(true);
			audioSource.PlayOneShot(tankFireSound, 1f);
		}
		muzzleFlash.SetActive(false);
	}
}
