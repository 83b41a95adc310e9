/*
 * Persistent ad and navigation helper. Awake publishes the instance in mee and keeps it across
 * scene loads. Start requests an AdMob interstitial after 0.5 s and opens the menu after 2 s.
 * Other scripts then reach ShowAd and ShowUnityAd through mee.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Prime31;


public class GameConfigs : MonoBehaviour {
	#region Singleton
	public static GameConfigs mee;
	#endregion

	// Use this for initialization
	void Awake () 
	{
		mee = this;
		DontDestroyOnLoad(this.gameObject);
	}
	
	void Start () 
	{
		Invoke("RequestAdmob",0.5f);
		Invoke("LoadMenu",2f);
	}
	
	public void ShowMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	private void LoadMenu()
	{
		Application.LoadLevel("Menu");
	}

	// Admob Interstital handling fuction 
	
	private void RequestAdmob()
	{
		if (PlayerPrefs.GetInt("NoAdsBuy")!=1)
		{
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		}
	}

	public void ShowAd()
	{	
		if (PlayerPrefs.GetInt("NoAdsBuy")!=1)
		{
			if (AdMobAndroid.isInterstitalReady())
			{
				AdMobAndroid.displayInterstital();
				// Queues a request for the next interstitial 0.2 s after one is shown, so one can
				// be loading before the next call.
				Invoke("RequestAdmob",0.2f);
			}
		}
	}

	public void ShowUnityAd()
	{
		Advertisement.Show();
	}
}
