/*
 * When enabled, activates the current episode's level container and hands it to the game start
 * manager.
 */
using UnityEngine;

public class EpisodeLevelsEnabler : MonoBehaviour {

	public LevelsContainer[] levels; 
	public GameStartManager gamestartManager;

	void OnEnable()
	{
		
		gamestartManager.levelsContainer = levels[UserData.currentEpisode];
		levels[UserData.currentEpisode].gameObject.SetActive(true);
	}

	void Update()
	{
	}
}
