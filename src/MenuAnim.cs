/*
 * Menu intro: the title springs in from a local y of 500 to its placed position over 1.2 s, while
 * the play and more buttons grow in at 0.9 s and 1.2 s.
 */
using UnityEngine;

public class MenuAnim : MonoBehaviour {

	public GameObject Title, PlayBtn, MoreBtn;
	void Start () 
	{
		iTween.MoveFrom(Title, iTween.Hash("y",500,"time",1.2f,"islocal",true,"easetype",iTween.EaseType.spring));
		iTween.ScaleFrom(PlayBtn, iTween.Hash("x",0,"y",0,"delay",0.9f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(MoreBtn, iTween.Hash("x",0,"y",0,"delay",1.2f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
	}
}
