using UnityEngine;

public class Destoyer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Logs and removes any 2D collider that enters this trigger.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		Debug.Log(other.name);
		Destroy(other.gameObject);
	}
}
