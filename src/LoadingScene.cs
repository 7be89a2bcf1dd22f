/*
 * A loading overlay. LoadMenuScene or LoadGamePlayScene picks the scene and starts the LoadALevel
 * coroutine. Update copies the async progress into the bar and, once it reaches 1, calls
 * SceneLoaded two seconds later to hide the overlay. Audio is muted while the overlay is active.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour {
	
	public UISlider progressBar;
	
	AsyncOperation async = null;
	bool isLoaded = false;
	private string levelName;
	
	void OnEnable()
	{
		SoundManager.Instance.PauseSound();		
	}
	
	void OnDisable()
	{
		SoundManager.Instance.ResumeSound();
	}
	
	public void LoadMenuScene()
	{
		gameObject.SetActive(true) ;
		progressBar.value = 0;
		
		AllMenus.Instance.HideMenus();
		
		levelName = GameConstants.menusScene;
		
		isLoaded = false;
		
		StartCoroutine("LoadALevel");
	}
	
	public void LoadGamePlayScene()
	{
		progressBar.value = 0;
		
		levelName = GameConstants.scenes[UserData.currentEpisode];
		
		isLoaded = false;
		
		// The object is activated before StartCoroutine because Unity cannot start a coroutine on
		// an inactive object.
		gameObject.SetActive(true) ;
		StartCoroutine("LoadALevel");
	}
	
	IEnumerator LoadALevel() 
	{
		async = Application.LoadLevelAsync(levelName);
		yield return async;
	}
	
	void Update() {
		
		if(async!= null && !isLoaded)
		{
			progressBar.value = async.progress;
			if(progressBar.value >= 1f)
			{
				isLoaded = true;
			
				Invoke("SceneLoaded", 2f);
			}
		}
	}
	
	void SceneLoaded()
	{
		StopCoroutine("LoadALevel");
		
		gameObject.SetActive(false);
	}
}
