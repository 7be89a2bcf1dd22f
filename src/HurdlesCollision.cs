using UnityEngine;

public class HurdlesCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision){
	
		if (collision.gameObject.tag == "Player") {
			GameConstants.hitsForLevels [UserData.currentEpisode,UserData.currentLevel]--;
			if(GameConstants.hitsForLevels [UserData.currentEpisode,UserData.currentLevel]<=0)
				GameManager.Instance.LevelComplete (2);
			
			Destroy (this.gameObject);
		} 
	}
}
