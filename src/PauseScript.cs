/*
 * Pause menu handlers. Pausing shows an AdMob interstitial through GameConfigs.mee and freezes
 * time by setting Time.timeScale to 0. Retry and home restore time and route through the Loading
 * scene after setting Loading.LevelName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Prime31;

public class PauseScript : MonoBehaviour {

	public GameObject PausePanel;


	void Start () 
	{
		// Time.timeScale survives scene loads, so it is reset here in case the previous scene was
		// left paused.
		Time.timeScale = 1;
		PausePanel.SetActive(false);
	}

	public void PauseBtn()
	{
		GameConfigs.mee.ShowAd();
		Time.timeScale = 0;
		PausePanel.SetActive(true);
	}
	public void ResumeBtn()
	{
		Time.timeScale = 1;
		PausePanel.SetActive(false);
	}
	public void RetryBtn()
	{
		GameConfigs.mee.ShowAd();
		Time.timeScale = 1;
		Loading.LevelName = "MainLevel";
		SceneManager.LoadScene("Loading");
	}
	
	public void HomeBtn()
	{
		GameConfigs.mee.ShowUnityAd();
		Time.timeScale = 1;
		Loading.LevelName = "Menu";
		SceneManager.LoadScene("Loading");
	}
}
