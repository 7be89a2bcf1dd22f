/*
 * Positions minimap items. A camera or player marker follows the player vehicle and turns with its
 * heading. Any other marker follows an object found by tag and is kept inside the map camera's
 * view.
 */
using UnityEngine;

public class MapHandler : MonoBehaviour {

	public bool isCamera;
	public bool isPlayer;
	public Transform target;
	public Camera mapCamera;
	public string TargetTag;
	void OnEnable () {
		
		if(isCamera)
			GetComponent<Camera>().enabled =false;
		
		if (isCamera || isPlayer)
		{
			// Targets are looked up after a 2-second delay. Until then target keeps whatever value
			// it already has, and a camera stays disabled.
			Invoke("FindTargets", 2);
		}
		else
		{
			Invoke("SetTargetIndicator", 2);
		}
	
	}
	
	void FindTargets()
	{
		target = GameStartManager.PlayerVehicle.transform;
				if (isCamera) 
					GetComponent<Camera> ().enabled = true;
			
	}
	
	public void SetTargetIndicator()
	{
		target = GameObject.FindGameObjectWithTag (TargetTag).transform;
	}
	// Update is called once per frame
	void LateUpdate () {
		
		if (target != null)
		{
			if (isPlayer || isCamera)
			{
				transform.position = new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z);
				transform.localEulerAngles = new Vector3(90, target.transform.localEulerAngles.y, 0);
			}
			else
				RegularPlacement();
			
		}
	}	
	void RegularPlacement()
	{
		transform.position = new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z);
		// Clamping viewport x and y to 0..1 keeps the marker on the map's edge. For example,
		// viewport x 1.3 becomes 1.
		Vector3 pos  = mapCamera.WorldToViewportPoint (transform.position);
		pos.x = Mathf.Clamp01 (pos.x);
		pos.y = Mathf.Clamp01 (pos.y);
		transform.position = mapCamera.ViewportToWorldPoint (pos);
	}
}
