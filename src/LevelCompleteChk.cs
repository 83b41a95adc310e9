using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelCompleteChk : MonoBehaviour {

	private int PlayerHealth;
	void Start () 
	{
		
	}

	/// <summary>
	/// Fails the level on any collider tagged "water" and completes it only on the object named
	/// "StopFinal".
	/// </summary>
	void OnTriggerEnter(Collider ColName)
	{
		if (ColName.tag == "aivehicle")
		{

		}

		if (ColName.tag == "water")
		{
			SceneManager.LoadScene("LevelFail");
			Debug.Log("level fail here");
		}

		if (ColName.name == "StopFinal")
		{
			SceneManager.LoadScene("LevelComplete");
			Debug.Log("Level Complete here");
		}
	}
}
