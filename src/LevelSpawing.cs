using UnityEngine;

public class LevelSpawing : MonoBehaviour {

	public Transform[] levelsArray = new Transform[16];

	// Use this for initialization
	void Start () {
	
		LoadCurrentLevel ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void LoadCurrentLevel(){
		Instantiate (levelsArray [UserData.currentLevel], new Vector3 (0, 0, 0), Quaternion.identity);

	}
}
