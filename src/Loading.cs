/*
 * Forwards to the scene named in the static LevelName, which callers set before loading this
 * scene, or to "Menu" when that name is null or empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

	public static string LevelName;

	void Start () 
	{
		if (!string.IsNullOrEmpty(LevelName))
		{
			SceneManager.LoadScene(LevelName);
		}
		else
		{
			SceneManager.LoadScene("Menu");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
