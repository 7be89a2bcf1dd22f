/*
 * Pulses a material's alpha between 1 and 0 and keeps the RGB values captured at Start, so only
 * transparency changes.
 */
using UnityEngine;
using System.Collections;

public class FadeMaterial : MonoBehaviour {

	public Material mat;
	Color col;
	public float fadeSpeed = 0.3f;
	
	float alpha = 1;
	int fadeDir = -1;
	
	// Use this for initialization
	void Start () {
		col = mat.color;
	}
	
	// Update is called once per frame
	void Update () {
		StartCoroutine(fading());
	}
	
	IEnumerator fading()
	{
		yield return new WaitForSeconds(0f);
		
		alpha += fadeDir * fadeSpeed * Time.deltaTime;	
		alpha = Mathf.Clamp01(alpha);
		
		mat.color = new Color (col.r,col.g,col.b,alpha);
		
		// Reaching 0 sets fadeDir to +1 and reaching 1 sets it back to -1, so alpha bounces
		// between the limits instead of stopping.
		if(alpha <= 0)
		{
			fadeOut();
		}
		
		if(alpha >= 1)
		{
			fadeIn();
			
		}
	}
	
	void fadeIn(){
		fadeDir = -1;
		}
	void fadeOut(){
		fadeDir = 1;
	}
}
