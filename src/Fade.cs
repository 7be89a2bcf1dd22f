/*
 * Fades a sprite from opaque to transparent while iTween shrinks it and moves it up, then removes
 * its GameObject once it is fully transparent.
 */
using UnityEngine;

public class Fade : MonoBehaviour {

	public SpriteRenderer fadeOutTexture; 
	public float fadeSpeed = 0.3f;
	
	private float alpha = 1;
	private int fadeDir = -1;
	
	void Update(){
		// At fadeSpeed 0.3, alpha falls from 1 to 0 in about 3.3 seconds.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;	
		alpha = Mathf.Clamp01(alpha);
		
		fadeOutTexture.color=new Color(1f,1f,1f,alpha);
		if(alpha == 0){
			Destroy (gameObject);
		}
	}
	
	void fadeIn(){
		fadeDir = -1;
		}
	void fadeOut(){
		fadeDir = 1;
	}
	void Start(){
		iTween.ScaleTo(gameObject, new Vector3(0.4f,0.4f,0.4f),1.0f);
		iTween.MoveBy(gameObject, new Vector3(0, 0.8f,0),1.0f);
		alpha=1;
		fadeIn();
	}
	void OnEnable()
	{

		alpha=1;
		fadeIn();
	}
}
