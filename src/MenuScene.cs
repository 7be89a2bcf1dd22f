using UnityEngine;

public class MenuScene : MonoBehaviour {
	

	void Start () {
		AllMenus.Instance.showMenu();
		SoundManager.Instance.PlayMenuBackgroundSound();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
