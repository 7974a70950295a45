/*
 * Tracks an aircraft's health. Once health drops to zero or below, it clamps it to zero, shows the
 * fire object, plays the destroy clip and destroys the object one second later. Health is reset to
 * the maximum in Awake and again in Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AeroplaneHealth : MonoBehaviour {
	public float Cur_Health;
	public float MaxHealth = 100f;

	public AudioClip aircraftDestroySound;
	private AudioSource audioSource;

	public GameObject Fire;

	public static bool enemydead=false;

	public bool blast;
	public bool tankDestroy;
	private bool soundPlay;

	void Awake()
	{
		enemydead=false;
		tankDestroy = false;

		blast=false;
		Cur_Health=MaxHealth;
	}

	// Use this for initialization
	void Start() 
	{

		Cur_Health=MaxHealth;


		Fire.SetActive(false);

		audioSource = GetComponent<AudioSource> ();
		soundPlay = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Cur_Health<=0) 
		{
			Cur_Health=0;

		}
		if (Cur_Health <= 0) 
		{
			if(gameObject)
			{
				Fire.SetActive(true);
			}

			// The blast flag lets the delayed destroy and the sound run only once, while the fire
			// object is re-activated every frame until the object is removed.
			if (blast == false)
			{
				blast=true;

				Destroy(gameObject,1);

				audioSource.PlayOneShot (aircraftDestroySound,3);
				soundPlay=true;
			}
		}

	}

	void DestroyAeroplane()
	{
		Fire.SetActive(true);
	}

	IEnumerator Wait() {
		yield return new WaitForSeconds(0.5f);

		Fire.SetActive(true);

	}
}
