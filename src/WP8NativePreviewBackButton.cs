using UnityEngine;

public class WP8NativePreviewBackButton : WPNFeaturePreview {

	string initalSceneName = "scene";	//name of the scene to switch to after the back button is pressed

	public static WP8NativePreviewBackButton Create()
	{
		return new GameObject("BackButton").AddComponent<WP8NativePreviewBackButton>();
	}

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		initalSceneName = Application.loadedLevelName;
	}
	
	void OnGUI()
	{
		float buttonWidth = 120f;
		float startX = Screen.width - buttonWidth * 1.2f;
		float startY = buttonWidth * 0.2f;
		
		//display the back button
		if(!Application.loadedLevelName.Equals(initalSceneName))
		{
			Color currentColorBackup = GUI.color;
			GUI.color = Color.green;
			if(GUI.Button(new Rect(startX, startY, buttonWidth, buttonWidth * 0.4f), "Back"))
				Application.LoadLevel(initalSceneName);
			GUI.color = currentColorBackup;
		}
	}
}
