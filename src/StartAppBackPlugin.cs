using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour {

	

	// Use this for initialization
	void Start () {
		StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () {
		// Quits when StartApp does not handle the back press; onBackPressed returns true when the
		// ad has used the press.
		if (Input.GetKeyUp (KeyCode.Escape)&& StartAppWrapper.onBackPressed(gameObject.name) == false) 
		{
			exit ();
		}
	}

	private void exit()
	{
		Application.Quit ();

	}
}
