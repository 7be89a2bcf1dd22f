using UnityEngine;

public class LevelsContainer : MonoBehaviour {

	public LevelData[] levels = new LevelData[GameConstants.totalLevelPerEpisode];
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
