/*
 * Sets up a play session from the saved "CurrentLevel". Awake moves the player object to that
 * level's start marker, turns on the matching layout and sets the time limit. Start hides the
 * player and both canvases; 0.02 s later PlayerOn shows the player and its canvas, shows the help
 * overlay on level 1 only, and starts a once-per-second countdown. The camera change runs 2.5 s
 * after that, and a countdown that reaches zero loads the fail scene. Scheduling uses Invoke with
 * method names as strings, so PlayerOn, CamChangeFirstTime1 and ChangeTime must keep their names.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelStartPlayerPos : MonoBehaviour {

	/// <summary>
	/// Each LevelNPos is a marker whose world position becomes the player's spawn point. Lvel13Pos
	/// serves both level 13 and level 24.
	/// </summary>
	public GameObject PlayerAuto, Level1Pos, Level2Pos, Level3Pos, Level4Pos,
	Level5Pos, Level6Pos, Level7Pos, Level8Pos, Level9Pos, Level10Pos,
	Level11Pos, Level12Pos, Lvel13Pos, Level14Pos, Level15Pos;

	/// <summary>
	/// Layout roots. Awake only ever activates one of these, and none is deactivated by this class.
	/// </summary>
	public GameObject Level1, Level2, Level3, Level4,
	Level5, Level6, Level7, Level8,
	Level9, Level10, Level11, Level12, Level13, Level14, Level15;

	public GameObject PlayerCanvas;
	public GameObject RoboCanvas;



	public GameObject HelpPatch;

	// Level time

	public Text TimerText;
	/// <summary>
	/// Seconds remaining. It starts at a whole number and drops by exactly 1 per tick, which keeps
	/// the exact comparison with 0 in ChangeTime reachable.
	/// </summary>
	private float LevelTime;

	void Awake () 
	{
		int CurrentLevel = PlayerPrefs.GetInt("CurrentLevel");

		// Placement is done in Awake so the player is positioned and the layout is live before any
		// Start runs, including this class's own.
		switch (CurrentLevel)
		{
		case 1:
			PlayerAuto.transform.position = Level1Pos.transform.position;
				Level1.SetActive(true);
				LevelTime = 120f;
			break;
				           
		case 2:
			PlayerAuto.transform.position = Level2Pos.transform.position;
				Level2.SetActive(true);
				LevelTime = 60f;
			break;

		case 3:
			PlayerAuto.transform.position = Level3Pos.transform.position;
				Level3.SetActive(true);
				LevelTime = 70f;
			break;
				           
		case 4:
			PlayerAuto.transform.position = Level4Pos.transform.position;
				Level4.SetActive(true);
				LevelTime = 75f;
			break;
				           
		case 5:
			PlayerAuto.transform.position = Level5Pos.transform.position;
				Level5.SetActive(true);
				LevelTime = 60f;
			break;
				           
		case 6:
			PlayerAuto.transform.position = Level6Pos.transform.position;
				Level6.SetActive(true);
				LevelTime = 65f;
			break;
				           
		case 7:
			PlayerAuto.transform.position = Level7Pos.transform.position;
				Level7.SetActive(true);
				LevelTime = 80f;
			break;
				           
		case 8:
			PlayerAuto.transform.position = Level8Pos.transform.position;
				Level8.SetActive(true);
				LevelTime = 90f;
			break;
				           
		case 9:
			PlayerAuto.transform.position = Level9Pos.transform.position;
				Level9.SetActive(true);
				LevelTime = 140f;
			break;
				           
		case 10:
			PlayerAuto.transform.position = Level10Pos.transform.position;
				Level10.SetActive(true);
				LevelTime = 120f;
			break;
				           
		case 11:
			PlayerAuto.transform.position = Level11Pos.transform.position;
				Level11.SetActive(true);
				LevelTime = 60f;
			break;
				           
		case 12:
			PlayerAuto.transform.position = Level12Pos.transform.position;
				Level12.SetActive(true);
				LevelTime = 100f;
			break;
				           
		case 13:
			PlayerAuto.transform.position = Lvel13Pos.transform.position;
				Level13.SetActive(true);
				LevelTime = 120f;
			break;
				           
		case 14:
			PlayerAuto.transform.position = Level14Pos.transform.position;
				Level14.SetActive(true);
				LevelTime = 140f;
			break;
				           
		case 15:
			PlayerAuto.transform.position = Level15Pos.transform.position;
				Level15.SetActive(true);
				LevelTime = 80f;
			break;
				           
		// Levels 16 to 25 reuse the layouts and spawn markers of earlier levels with their own
		// time limits. Here, level 16 replays the level 8 layout with 60 s.
		case 16:
			PlayerAuto.transform.position = Level8Pos.transform.position;
				Level8.SetActive(true);
				LevelTime = 60f;
			break;
				           
		case 17:
			PlayerAuto.transform.position = Level5Pos.transform.position;
				Level5.SetActive(true);
				LevelTime = 50f;
			break;
				           
		case 18:
			PlayerAuto.transform.position = Level9Pos.transform.position;
				Level9.SetActive(true);
				LevelTime = 120f;
			break;
				           
		case 19:
			PlayerAuto.transform.position = Level6Pos.transform.position;
				Level6.SetActive(true);
				LevelTime = 55f;
			break;
				           
		case 20:
			PlayerAuto.transform.position = Level10Pos.transform.position;
				Level10.SetActive(true);
				LevelTime = 100f;
			break;
				           
		case 21:
			PlayerAuto.transform.position = Level7Pos.transform.position;
				Level7.SetActive(true);
				LevelTime = 60f;
			break;
				           
		case 22:
			PlayerAuto.transform.position = Level11Pos.transform.position;
				Level11.SetActive(true);
				LevelTime = 55f;
			break;
				           
		case 23:
			PlayerAuto.transform.position = Level12Pos.transform.position;
				Level12.SetActive(true);
				LevelTime = 80f;
			break;
				           
		case 24:
			PlayerAuto.transform.position = Lvel13Pos.transform.position;
				Level13.SetActive(true);
				LevelTime = 80f;
			break;
				           
		case 25:
			PlayerAuto.transform.position = Level15Pos.transform.position;
				Level15.SetActive(true);
				LevelTime = 60f;
			break;

		// Any other value, such as 0 from a missing key, plays the level 1 layout with its 120 s
		// limit.
		default:
			PlayerAuto.transform.position = Level1Pos.transform.position;
			Level1.SetActive(true);
			LevelTime = 120f;
			break;				           
		}
	}

	void Start () 
	{
		SwitchBtnAction();
	}

	/// <summary>
	/// Turns the player and both canvases off, then brings the player and its canvas back through
	/// PlayerOn after 0.02 s, leaving RoboCanvas hidden.
	/// </summary>
	public void SwitchBtnAction()
	{
		PlayerAuto.SetActive(false);
		PlayerCanvas.SetActive(false);
		RoboCanvas.SetActive(false);

		Invoke("PlayerOn",0.02f);
	}

	private void PlayerOn()
	{
		RoboCanvas.SetActive(false);
		PlayerCanvas.SetActive(true);
		PlayerAuto.SetActive(true);
		if (PlayerPrefs.GetInt("CurrentLevel") == 1)
		{
			HelpPatch.SetActive(true);
		}
		else
		{
			HelpPatch.SetActive(false);
		}
		// 2.5 s after the player appears, hides the help overlay and hands off to RCCCamManager.
		Invoke("CamChangeFirstTime1",2.5f);

		// Time Calculate

		string Minutes = Mathf.Floor(LevelTime/60).ToString("00");

		// Formats the time as mm:ss with each part padded to two digits. For 75 s, Floor(75 / 60)
		// = 1 and 75 % 60 = 15, shown as "01:15".
		string Seconds = (LevelTime%60).ToString("00");

		TimerText.text = "" + Minutes + ":" + Seconds;

		// Invoke runs on scaled time, so the countdown does not advance while PauseScript holds
		// Time.timeScale at 0.
		Invoke("ChangeTime",1f);
	}

	private void CamChangeFirstTime1()
	{
		HelpPatch.SetActive(false);
		RCCCamManager.mee.CamChangeFirstTime();
	}

	/// <summary>
	/// Ticks once a second by scheduling itself again. The next tick is queued before the zero
	/// check, so when the time reaches 0, CancelInvoke clears that tick and any pending camera
	/// change before the fail scene loads.
	/// </summary>
	private void ChangeTime()
	{
		LevelTime -=1;
		
		string Minutes = (Mathf.Floor(LevelTime/60)).ToString("00");
		
		string Seconds = (LevelTime%60).ToString("00");
		
		TimerText.text = "" + Minutes + ":" + Seconds;
		
		Invoke("ChangeTime",1f);

		if (LevelTime == 0)
		{
			CancelInvoke();
			UnityEngine.SceneManagement.SceneManager.LoadScene("LevelFail");
			Debug.Log("Level Fail here");
		}
	}
}
