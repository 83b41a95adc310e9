/*
 * Hides lock overlays on a level-select screen according to how many levels the saved progress has
 * unlocked, then scrolls the level strip so the newest unlocked level is in view. Progress lives
 * in the PlayerPrefs integer "TotalLevelsUnlocked", which this class seeds to 1 when absent and
 * which LevelCompleteAnim raises when a level is finished. Start plays the home and store button
 * pop-in tweens, runs the lock pass, and then calls SetLevelsPosition, which reads the same key
 * again. Because both passes are keyed on that one value, the locks hidden and the page chosen
 * follow the same count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckLevelLocks : MonoBehaviour {

	/// <summary>
	/// Inspector references. Lock2 through Lock25 are the overlays for levels 2 to 25. Level 1 has
	/// no lock field, so nothing here ever covers it. Every case below calls SetActive on these
	/// fields directly, so a lock left unassigned in the Inspector throws as soon as the unlocked
	/// count reaches that level.
	/// </summary>
	public GameObject HomeBtn, StoreBtn, Lock2, Lock3, Lock4,
	                 Lock5, Lock6, Lock7, Lock8, Lock9, Lock10,
	                 Lock11, Lock12, Lock13, Lock14, Lock15, Lock16,
	                 Lock17, Lock18, Lock19, Lock20, Lock21, Lock22,
	                 Lock23, Lock24, Lock25;
	/// <summary>
	/// Unity calls Start once before the first frame, and all the work is done here. The screen
	/// therefore shows progress as it stood when the scene loaded, and it does not follow later
	/// changes to the pref while the scene stays open.
	/// </summary>
	void Start ()
	{
		// ScaleFrom sets the button's x and y scale to 0 and tweens it back to its Inspector
		// scale, so it pops in with a bounce. The 0.5 s and 0.8 s delays make the home button
		// appear before the store button.
		iTween.ScaleFrom(HomeBtn, iTween.Hash("x",0,"y",0,"delay",0.5f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(StoreBtn, iTween.Hash("x",0,"y",0,"delay",0.8f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));

		// Seeds a first-run value so that GetInt below reads 1 rather than the default 0. A value
		// of 0 would fall through to the default case and clear every lock.
		if(!PlayerPrefs.HasKey("TotalLevelsUnlocked"))
		{
			PlayerPrefs.SetInt("TotalLevelsUnlocked",1);
		}

		// Number of levels the player may open. Level n is playable once this value is at least n.
		int TotalLevelsUnlocked = PlayerPrefs.GetInt("TotalLevelsUnlocked");

		// Each case n hides Lock2 through Lockn, and the locks for levels above n stay visible.
		// Example: a count of 4 hides Lock2, Lock3 and Lock4, while Lock5 to Lock25 stay on. Locks
		// are only turned off here, never on, so the scene must start with all of them active.
		switch (TotalLevelsUnlocked)
		{
			// Only level 1 is open, and it has no lock, so nothing changes.
			case 1:	
				break;

			case 2:
				Lock2.SetActive(false);
				break;

			case 3:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				break;

			case 4:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				break;

			case 5:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				break;

			case 6:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				break;

			case 7:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				break;

			case 8:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				break;

			case 9:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				break;

			case 10:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				break;

			case 11:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				break;

			case 12:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				break;

			case 13:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				break;

			case 14:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				break;

			case 15:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				break;

			case 16:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				break;

			case 17:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				break;

			case 18:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				break;

			case 19:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				break;

			case 20:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				break;

			case 21:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				break;

			case 22:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				break;

			case 23:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				break;

			case 24:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				Lock24.SetActive(false);
				break;

			// Every level is unlocked, and all 24 lock objects from Lock2 to Lock25 are hidden.
			case 25:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				Lock24.SetActive(false);
				Lock25.SetActive(false);
			break;

			// Any value outside 1 to 25 lands here and clears every lock, the same as case 25. In
			// play this is mainly the 26 written by LevelCompleteAnim after the last level is
			// finished.
			default:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				Lock24.SetActive(false);
				Lock25.SetActive(false);
				break;
		}
		// Called after the lock pass has finished. It reads the pref again instead of receiving
		// the local count as a parameter.
		SetLevelsPosition();
	}
	/// <summary>
	/// Tweens the object named "Levels" sideways in local space so that the page holding the newest
	/// unlocked level is shown. Levels sit two to a 1000-unit page, and the target x is -1000 ×
	/// ((count − 1) / 2) using integer division. Example: a count of 7 gives (7 − 1) / 2 = 3, so x
	/// = -3000, which is the same page as level 8.
	/// </summary>
	private void SetLevelsPosition()
	{	
		// This is only called from Start, after the key has been seeded, so a first run reads 1
		// and lands on page 0.
		int TotalLevelsUnlocked = PlayerPrefs.GetInt("TotalLevelsUnlocked");

		// GameObject.Find returns only active objects, so the strip must be active and named
		// exactly "Levels" when Start runs.
		GameObject Levels = GameObject.Find("Levels");

		// Each pair of case labels shares one page. Only "x" is passed to MoveTo, so the strip's y
		// and z stay where the scene placed them. The 0.1 s linear move after a 0.01 s delay makes
		// the scroll almost instant when the screen opens.
		switch (TotalLevelsUnlocked)
		{
		case 1:
		case 2:
			// Page 0 holds levels 1 and 2, so the strip returns to its local origin.
			iTween.MoveTo(Levels,iTween.Hash("x",0,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 3:
		case 4:
			iTween.MoveTo(Levels,iTween.Hash("x",-1000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 5:
		case 6:
			iTween.MoveTo(Levels,iTween.Hash("x",-2000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 7:
		case 8:
			iTween.MoveTo(Levels,iTween.Hash("x",-3000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 9:
		case 10:
			iTween.MoveTo(Levels,iTween.Hash("x",-4000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 11:
		case 12:
			iTween.MoveTo(Levels,iTween.Hash("x",-5000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 13:
		case 14:
			iTween.MoveTo(Levels,iTween.Hash("x",-6000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 15:
		case 16:
			iTween.MoveTo(Levels,iTween.Hash("x",-7000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 17:
		case 18:
			iTween.MoveTo(Levels,iTween.Hash("x",-8000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 19:
		case 20:
			iTween.MoveTo(Levels,iTween.Hash("x",-9000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 21:
		case 22:
			iTween.MoveTo(Levels,iTween.Hash("x",-10000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		case 23:
		case 24:
			iTween.MoveTo(Levels,iTween.Hash("x",-11000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;

		// Level 25 sits alone on the last page. Counts above 25, such as the 26 written after
		// level 25 is finished, stay on it.
		case 25:
		default:
			iTween.MoveTo(Levels,iTween.Hash("x",-12000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		}
	}
}
