using UnityEngine;

/// <summary>
/// Switches the play scene from the camera it opens with to the car's camera.
/// </summary>
public class RCCCamManager : MonoBehaviour {

	#region Singleton
	public static RCCCamManager mee;
	#endregion

	public GameObject StartCam, CarCam;

	void Awake () 
	{
		mee = this;
	}

	/// <summary>
	/// Called once by LevelStartPlayerPos, 2.5 s after the car appears.
	/// </summary>
	public void CamChangeFirstTime()
	{
		StartCam.SetActive(false);
		CarCam.SetActive(true);
	}
}
