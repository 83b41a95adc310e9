/*
 * Handles UI button clicks across the menu, store, level selection and in-level screens. Most
 * handlers follow the same sequence. They ask GameConfigs.mee to show an ad, write the destination
 * scene name into the static Loading.LevelName, then load the Loading scene, so the name must be
 * set before LoadScene runs. Level buttons also gate on the TotalLevelsUnlocked preference and
 * store the chosen number in CurrentLevel, a preference that AndroidInApps also writes after an
 * unlock purchase. Level selection paging slides a single object named Levels in fixed 1000-unit
 * steps with iTween, reading its current x position to decide the target.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Prime31;

/// <summary>
/// Methods are public with no parameters, the shape that Unity UI Button OnClick events can call.
/// Start is empty, so the component holds no state of its own.
/// </summary>
public class ButtonActions : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}

    // Game Menu Buttons

     public void PlayBtn()
    {
        // The ad call comes first and the scene load follows in the same call. LoadScene is always
        // given "Loading" rather than the destination, which is why the destination is stored in
        // Loading.LevelName just before.
        GameConfigs.mee.ShowAd();
        Loading.LevelName = "LevelSelection";
      SceneManager.LoadScene("Loading");
        
    }

     public void StoreBtn()
     {
         GameConfigs.mee.ShowAd();
         Loading.LevelName = "Store";
         SceneManager.LoadScene("Loading");

     }

     public void HomeBtn()
     {
         // Unlike the other navigation buttons, Home calls ShowUnityAd instead of ShowAd.
         GameConfigs.mee.ShowUnityAd();
         Loading.LevelName = "Menu";
         SceneManager.LoadScene("Loading");

     }

     public void MoreBtn()
     {
         // Only asks GameConfigs to show more games; no scene change happens.
         GameConfigs.mee.ShowMoreGames();
         Debug.Log("More");
     }

     public void NoAds()
     {
         // Only starts the Google Play purchase flow. The NoAdsBuy flag is written later by
         // AndroidInApps.purchaseSucceededEvent, and a failed purchase makes it re-query inventory
         // instead.
         GoogleIAB.purchaseProduct("com.mountain.auto.rickshaw.noads");
         Debug.Log("No Ads");
     }

     public void UnlockAllLevels()
     {
         // Same flow as NoAds. On success AndroidInApps sets TotalLevelsUnlocked to 25, which
         // satisfies every LevelN gate below.
         GoogleIAB.purchaseProduct("com.mountain.auto.rickshaw.unlocklevels");
         Debug.Log("Unlock Levels");
     }

    




     // Level Selection

     public void LvlSelNext()
     {
         // GameObject.Find returns null when no active object named Levels exists, so this needs
         // the level selection scene loaded and that object active.
         GameObject Levels = GameObject.Find("Levels");
        
         // Pages sit at x = 0, -1000, ..., -12000 (thirteen positions), and each branch compares
         // the float position exactly. For example, at -3000 the chain reaches the -3000 branch
         // and tweens to -4000. While a 0.30 s tween is running, the position is between pages, so
         // no branch matches and extra taps do nothing. At -12000 there is no branch either, which
         // makes that the last page. -0 equals 0 in floating point.
         if (Levels.transform.localPosition.x == -0)
         {

             // Tween parameters shared by every branch: move x over 0.30 s after a 0.01 s delay
             // with linear easing. islocal makes x a localPosition value, matching what the
             // comparisons read.
             iTween.MoveTo(Levels, iTween.Hash("x", -1000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         
         if (Levels.transform.localPosition.x == -1000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -2000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -2000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -3000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -3000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -4000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -4000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -5000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -5000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -6000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -6000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -7000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -7000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -8000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -8000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -9000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -9000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -10000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -10000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -11000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -11000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -12000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
     }

     
     /// <summary>
     /// Mirror of LvlSelNext, where each branch moves one page back toward 0. At x = 0 no branch
     /// matches, so the first page cannot scroll further, and a tap during a running tween is
     /// ignored the same way.
     /// </summary>
     public void LvlSelPrev()
     {
         GameObject Levels = GameObject.Find("Levels");

         if (Levels.transform.localPosition.x == -1000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", 0, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else

         if (Levels.transform.localPosition.x == -2000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -1000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -3000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -2000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -4000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -3000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -5000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -4000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -6000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -5000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -7000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -6000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -8000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -7000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -9000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -8000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -10000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -9000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -11000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -10000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
         else
         if (Levels.transform.localPosition.x == -12000)
         {

             iTween.MoveTo(Levels, iTween.Hash("x", -11000, "time", 0.30f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
         }
     }



     /// <summary>
     /// Level 1 has no unlock check, so it is always playable. It is also the only level reachable
     /// when TotalLevelsUnlocked has never been set.
     /// </summary>
     public void Level1()
     {

         GameConfigs.mee.ShowAd();

        // CurrentLevel stays in PlayerPrefs across the scene load. LcRetryBtn does not rewrite it,
        // so a retry keeps this number.
        PlayerPrefs.SetInt("CurrentLevel",1);
        Loading.LevelName = "MainLevel";
        SceneManager.LoadScene("Loading");
        

     }

     public void Level2()
     {
         // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install this gate fails.
         // Level n opens when TotalLevelsUnlocked >= n. With a value of 4, Level2 through Level4
         // load, and Level5 onward return without showing an ad or changing scene.
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 2)
         {
             // The ad is shown only after the gate passes; a tap on a locked level has no effect
             // at all.
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 2);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }

     /// <summary>
     /// Same pattern as Level2 with 3 as both threshold and CurrentLevel. The two numbers must stay
     /// equal in each LevelN, or a button would open a different level than the one it checks.
     /// </summary>
     public void Level3()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 3)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 3);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level4()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 4)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 4);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level5()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 5)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 5);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level6()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 6)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 6);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level7()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 7)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 7);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level8()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 8)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 8);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level9()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 9)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 9);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     /// <summary>
     /// A TotalLevelsUnlocked below 10 leaves this button inert. For example, with 9 unlocked,
     /// Level9 loads but this one does not.
     /// </summary>
     public void Level10()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 10)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 10);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level11()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 11)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 11);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level12()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 12)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 12);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level13()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 13)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 13);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level14()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 14)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 14);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level15()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 15)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 15);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     /// <summary>
     /// The gate reads PlayerPrefs at tap time, so a purchase that completes while this scene is
     /// open takes effect on the next tap without a reload.
     /// </summary>
     public void Level16()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 16)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 16);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level17()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 17)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 17);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level18()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 18)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 18);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level19()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 19)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 19);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     /// <summary>
     /// Opens with a stored TotalLevelsUnlocked of 20 or more, which the unlock purchase provides
     /// by writing 25.
     /// </summary>
     public void Level20()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 20)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 20);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level21()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 21)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 21);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level22()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 22)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 22);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level23()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 23)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 23);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     public void Level24()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 24)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 24);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }
     /// <summary>
     /// 25 is the highest threshold and equals the value AndroidInApps writes for the unlock
     /// purchase, so that purchase opens every level including this one.
     /// </summary>
     public void Level25()
     {
         if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 25)
         {
             GameConfigs.mee.ShowAd();
             PlayerPrefs.SetInt("CurrentLevel", 25);
             Loading.LevelName = "MainLevel";
             SceneManager.LoadScene("Loading");
         }
     }


     // MainLevel Buttons


     public void LcNextBtn()
     {
         // Returns to level selection rather than loading the next level; CurrentLevel is not
         // changed here.
         GameConfigs.mee.ShowAd();
         Loading.LevelName = "LevelSelection";
         SceneManager.LoadScene("Loading");
     }

     public void LcRetryBtn()
     {
         // Reloads MainLevel through the Loading scene without touching CurrentLevel, so the level
         // last stored there is replayed.
         GameConfigs.mee.ShowAd();
         Loading.LevelName = "MainLevel";
         SceneManager.LoadScene("Loading");
     }
}
