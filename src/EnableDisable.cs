/*
 * Public toggles that switch this object's whole GameObject on or off.
 */
using UnityEngine;

public class EnableDisable : MonoBehaviour {

public void Enable(){
		gameObject.SetActive(true);
	}
	public void Disable(){
		gameObject.SetActive(false);
	}
}
