/*
 * On the level-complete screen, raises saved progress to one past the finished level and pops in
 * the next, retry and home buttons one after another.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelCompleteAnim : MonoBehaviour {

	public GameObject NextBtn, RetryBtn, HomeBtn;

	void Start () 
	{
		int CurrentLevel = PlayerPrefs.GetInt("CurrentLevel");

	    int TotalLevelsUnlocked = PlayerPrefs.GetInt("TotalLevelsUnlocked"); 

		// Progress only ever moves forward. Finishing level 3 with 3 unlocked writes 4. Replaying
		// level 2 with 4 unlocked leaves the value alone. Finishing level 25 writes 26.
		if (CurrentLevel>=TotalLevelsUnlocked)
		{
			PlayerPrefs.SetInt("TotalLevelsUnlocked",CurrentLevel+1);
		}

		iTween.ScaleFrom(NextBtn, iTween.Hash("x",0,"y",0,"delay",0.2f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(RetryBtn, iTween.Hash("x",0,"y",0,"delay",0.5f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(HomeBtn, iTween.Hash("x",0,"y",0,"delay",0.8f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));		
	}
}
