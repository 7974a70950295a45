/*
 * Requests an interstitial from the shared ads manager whenever this component is enabled.
 */
using UnityEngine;

public class Loading : MonoBehaviour 
{

	public Loading()
	{
	}

	private void OnEnable()
	{
		AdsManager.Instance.ShowInterstitial();
	}

}
