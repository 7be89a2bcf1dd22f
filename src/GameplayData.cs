/*
 * Runs the in-level HUD: SetData, called on enable and from initGame, resets driving input, shows
 * the control scheme chosen in UserData.userControl, and loads the countdown and target hit count
 * for the current episode and level. Each frame the countdown runs down while isGamePlay is set,
 * and Hit counts targets down; either reaching zero ends the round through GameManager.
 */
using UnityEngine;

public class GameplayData : MonoBehaviour {

    public GameObject buttonsControl;
    public GameObject steeringControl;
    public GameObject tiltControl;
    public UILabel timeLbl;
    public UILabel hitLbl;
    private float timer;
    private int hits;

    private void Start() {
        
    }

    void OnEnable()
    {
        SetData();
    }

    void Update () {
        CalculateTime();
	}

    public void SetData() {
        DrivingInput.ResetControlles();
        SetControles();
        timer = UserData.remainingTimeForLevel;
        hits = GameConstants.hitsForLevels[UserData.currentEpisode, UserData.currentLevel];
        hitLbl.text = hits.ToString();
    }

    private void SetControles() {
        // Values 1, 2 and 3 pick buttons, steering or tilt; any other value leaves all three as
        // they were.
        if(UserData.userControl == 1) {
            buttonsControl.SetActive(true);
            steeringControl.SetActive(false);
            tiltControl.SetActive(false);
        }
        else if(UserData.userControl == 2) {
            buttonsControl.SetActive(false);
            steeringControl.SetActive(true);
            tiltControl.SetActive(false);
        }
        else if(UserData.userControl == 3) {
            buttonsControl.SetActive(false);
            steeringControl.SetActive(false);
            tiltControl.SetActive(true);
        }
    }

    private void CalculateTime() {
       
        if(GameManager.Instance.isGamePlay) {
            timer -= Time.deltaTime;
            // Written back so UserData holds the time left.
            UserData.remainingTimeForLevel = timer;
            // Ceiling keeps the label at 1 until the timer reaches 0, e.g. 0.3 s left shows 1;
            // TimeUp clears isGamePlay, which stops this branch from calling it again.
            int tempTime = Mathf.CeilToInt(timer);
            timeLbl.text = tempTime.ToString();
            if(tempTime <= 0) {
                GameManager.Instance.TimeUp(1.0f);
            }
        }
        
    }

    public void setHitCount() {
        hitLbl.text = GameConstants.hitsForLevels[UserData.currentEpisode, UserData.currentLevel].ToString();
    }

    public void Hit() {
        if(!GameManager.Instance.isGamePlay) return;
        hits--;
        hitLbl.text = hits.ToString();
        // Hits drop by one per call and Hit returns once LevelComplete clears isGamePlay, so
        // counting stops at zero.
        if(hits == 0) {
            GameManager.Instance.LevelComplete(2.0f);
        }
    }

    
}
