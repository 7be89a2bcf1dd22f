using UnityEngine;

public class LevelsContainer : MonoBehaviour {

	public LevelData[] levels = new LevelData[8];
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
