using UnityEngine;

public class ParkingLot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){
	}

	
	// Update is called once per frame
	void Update () {
	
	}

	
}
