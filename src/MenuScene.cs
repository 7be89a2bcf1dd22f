using UnityEngine;

public class MenuScene : MonoBehaviour {
	

	void Start () {
		SingeltonBase<AllMenus>.Instance.showMenu();
		SingeltonBase<SoundManager>.Instance.PlayMenuBackgroundSound();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
