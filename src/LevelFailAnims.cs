/*
 * Pops in the fail screen's retry, store and home buttons in turn, each growing from zero scale,
 * starting at 0.2 s and spaced 0.3 s apart.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelFailAnims : MonoBehaviour {

	public GameObject RetryBtn, StoreBtn, HomeBtn;
	void Start () 
	{
		iTween.ScaleFrom(RetryBtn, iTween.Hash("x",0,"y",0,"delay",0.2f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(StoreBtn, iTween.Hash("x",0,"y",0,"delay",0.5f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(HomeBtn, iTween.Hash("x",0,"y",0,"delay",0.8f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));		
	}
}
