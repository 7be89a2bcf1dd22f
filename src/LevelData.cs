using UnityEngine;

public class LevelData : MonoBehaviour {

	public Transform VehicleStartPosition;

	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
