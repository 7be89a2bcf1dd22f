using UnityEngine;

public class TiltControl : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(Input.acceleration.x * 2.0f < -0.2f || Input.acceleration.x * 2.0f > 0.2f) {
            DrivingInput.steer = Input.acceleration.x;
        }
        else {
            DrivingInput.steer = 0.0f;
        }
	}
}
