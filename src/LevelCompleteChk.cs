/*
 * On entering a trigger, loads the fail scene when the collider is tagged "water" and the complete
 * scene when the object is named "StopFinal".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelCompleteChk : MonoBehaviour {

	private int PlayerHealth;
	void Start () 
	{
		
	}

	void OnTriggerEnter(Collider Other)
	{
		if (Other.tag == "aivehicle")
		{

		}

		if (Other.tag == "water")
		{
			SceneManager.LoadScene("LevelFail");
			Debug.Log("level fail here");
		}

		if (Other.name == "StopFinal")
		{
			SceneManager.LoadScene("LevelComplete");
			Debug.Log("Level Complete here");
		}
	}
}
