/*
 * Controls a pedestrian that idles until the player is within 10 units, then runs forward.
 * Colliding with the Player sends it an Attack message, switches to the death state, slows time
 * briefly and decrements the level's remaining hit count. Animator bools are set in groups so that
 * only one state is true.
 */
using UnityEngine;

public class RuningManController : MonoBehaviour {
	/// <summary>
	/// isRanOnce stops the run/idle logic in Update after the first player hit, and chkAttack makes
	/// that hit count only once.
	/// </summary>
	bool isRanOnce;
	bool chkAttack;
	GameObject gamePlayUI;
	// Use this for initialization
	void Start () {

			gamePlayUI = GameObject.FindGameObjectWithTag("GamePlayUI");
			isRanOnce=false;
			chkAttack=false;
			GetComponent<Animator>().SetBool("IsRun",false);
	
	}
	
	// Update is called once per frame
	void Update () {

		if(!isRanOnce)
		{
		// calculateDistance returns 0 when no object has the Player tag, so that case also counts
		// as within range.
		if(calculateDistance() < 10)
		{
			if(!GetComponent<Animator>().GetBool("IsRun"))
			{
				GetComponent<Animator>().SetBool("IsRun",true);
				GetComponent<Animator>().SetBool("IsIdle",false);
				GetComponent<Animator>().SetBool("IsWalk",false);
				GetComponent<Animator>().SetBool("IsShout",false);
				GetComponent<Animator>().SetBool("IsTired",false);
				GetComponent<Animator>().SetBool("IsDeath",false);
			}
			

				
		}
		else if(!GetComponent<Animator>().GetBool("IsIdle"))
		{
			GetComponent<Animator>().SetBool("IsIdle",true);
			GetComponent<Animator>().SetBool("IsRun",false);
			GetComponent<Animator>().SetBool("IsWalk",false);
			GetComponent<Animator>().SetBool("IsShout",false);
			GetComponent<Animator>().SetBool("IsTired",false);
			GetComponent<Animator>().SetBool("IsDeath",false);
		
		}
		if(GetComponent<Animator>().GetBool("IsRun"))
		{
			// Moves 1.5 units per second along local forward while the run bool is set.
			Vector3 moveDirection= new Vector3(0,0,1.5f*Time.deltaTime);
		    transform.Translate(moveDirection);
			
			
		}
		
		
		}
		
		
		
		
	}
	
	float calculateDistance () {
		
		
		float distance=0f;
		
		if(GameObject.FindGameObjectWithTag("Player")!=null)
		{
			distance=Vector3.Distance(GameObject.FindGameObjectWithTag("Player").transform.position, transform.position);
					
		}
		return distance;
	}
	
	void SetranOnce()
	{
		
		if(!GetComponent<Animator>().GetBool("IsIdle"))
		{
			GetComponent<Animator>().SetBool("IsIdle",true);
			GetComponent<Animator>().SetBool("IsRun",false);
		}

	}
	void OnCollisionEnter(Collision collision)
	{
			if(collision.gameObject.tag  == "Player" && !chkAttack )
			{
			
			isRanOnce=true;
			chkAttack=true;
			
			// The Attack message goes to the first Player-tagged object that is found, which need
			// not be the collided one.
			GameObject.FindGameObjectWithTag("Player").SendMessage("Attack");
			
			GetComponent<Animator>().SetBool("IsRun",false);
			GetComponent<Animator>().SetBool("IsIdle",false);
			GetComponent<Animator>().SetBool("IsWalk",false);
			GetComponent<Animator>().SetBool("IsShout",false);
			GetComponent<Animator>().SetBool("IsTired",false);
			GetComponent<Animator>().SetBool("IsDeath",true);
				kill();

		}
		else if(collision.gameObject.name == "Building" && !chkAttack)
		{
			
			// Only an object named exactly "Building" removes a pedestrian this way.
			// A hit one stays for its pending ResetTime and its timed Destroy.
			Destroy(this.gameObject);

		}

	}
	void kill()
	{
		// Half-speed time lasts 1.5 seconds of scaled time, about 3 real seconds, until ResetTime
		// restores 1.
		Time.timeScale = 0.5f;
		// The hit counter for the current episode and level is decremented before the UI refresh
		// reads it. At zero or below, the level completes after 2 seconds.
		GameConstants.hitsForLevels[UserData.currentEpisode,UserData.currentLevel]--;
		gamePlayUI.GetComponent<GameplayData>().setHitCount();
		if(GameConstants.hitsForLevels[UserData.currentEpisode,UserData.currentLevel]<=0)
		{
			GameManager.Instance.LevelComplete(2f);
				
		}

		Destroy(gameObject,20f);
		
	
		Invoke("ResetTime", 1.5f);
		Destroy(gameObject,2.0f+6.5f);
		
	}
	
	
	void ResetTime()
	{
		Time.timeScale = 1f;
	}
	
	void moveDown()
	{
		GetComponent<Rigidbody>().centerOfMass=new Vector3(0,5e8f,0);
	}
	
	
}
