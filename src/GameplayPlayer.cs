/*
 * Handles the player vehicle's reactions: entering a parking trigger finishes the level once and
 * pauses its rigidbody, non-road collisions report a hit at most every two seconds, and the audio
 * object follows the sound setting.
 */
using UnityEngine;

public class GameplayPlayer : MonoBehaviour {

	public GameObject Audio;

	bool isLevelFinish;
	bool canHit = true;
 	
	// Use this for initialization
	void Start () {
		isLevelFinish = false;


		if(!UserData.isSound){
			PauseVehicleSound();
		}

	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "parking" && !isLevelFinish) {
            isLevelFinish = true;
			RemovePhysics();
			GameManager.Instance.LevelComplete(1.5F);
		}

	}

	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag!="Road")
			if(canHit)
			{
				// Cleared here and restored by EnableHit two seconds later, so contacts in between
				// report no hit.
				canHit=false;
				  Invoke("EnableHit",2);
				   AllMenus.Instance.gameplayui.GetComponent<GameplayData>().Hit();
			}
   }

	void EnableHit(){
		canHit = true;
	}

	public void StopVehicle(){

		RemovePhysics();
	}

	void RemovePhysics(){

		GetComponent<EVP.RigidbodyPause>().pause = true;
	}

	public void PauseVehicleSound(){
		Audio.SetActive(false);
	}

	public void ResumeVehicleSound(){
		Audio.SetActive(true);
	}
}
