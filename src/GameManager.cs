/*
 * Holds the round state flags and routes the end of a level: LevelComplete and the fail paths
 * clear isGamePlay, play a sound, and after a delay open the complete or fail menu and request an
 * interstitial. levelCompleted also advances unlock progress in UserData and saves it. isGamePlay
 * is the gate other scripts check each frame, so clearing it stops the countdown and hit counting.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;

public class GameManager : SingeltonBase<GameManager> {

    private int score = 0;
    [HideInInspector]
    public bool isGameOver = false;
    public bool isGamePlay = false;

    private void Start() {
    }
    private void Update() {
    }

    public void ReturnFromGame() {
        AllMenus.Instance.isReturnFromGamePlay = true;
        AllMenus.Instance.loading.SetActive(true);
        AllMenus.Instance.loading.GetComponent<LoadingScene>().LoadMenuScene();
    }

    public void TimeUp(float t) {
        SoundManager.Instance.PlayLevelFailSound();
        isGamePlay = false;
        // The fail menu opens t seconds after the sound starts.
        Invoke("LevelFail", t);
    }

    public void LevelFail(float t) {
        SoundManager.Instance.PlayLevelFailSound();
        isGamePlay = false;
        Invoke("LevelFail", t);
    }

    public void LevelFail() {
        isGamePlay = false;
        AllMenus.Instance.HideMenus();
        AllMenus.Instance.levelfail.SetActive(true);
        AdsManager.Instance.ShowFullScreenAd();
    }

    public void LevelComplete(float t) {
        // Once the first call clears isGamePlay, later calls return here, so the unlock step in
        // levelCompleted runs once per round.
        if(!isGamePlay) return;
        SoundManager.Instance.PlayLevelCompleteSound();
        isGamePlay = false;
        Invoke("levelCompleted", t);
    }

    public void AddCoins(int coins) {
        UserData.totalCoins += coins;
    }

    void levelCompleted() {
        AllMenus.Instance.HideMenus();
        AllMenus.Instance.levelcomplete.SetActive(true);
        // Progress moves only when the player finished the highest unlocked level; e.g. unlocked 3
        // and current 3 gives 4, while current 1 leaves it at 3.
        if(UserData.currentLevel == UserData.unlockedLevel[UserData.currentEpisode]) {
            UserData.unlockedLevel[UserData.currentEpisode]++;
        }
        
        // When the episode's unlocked count reaches totalLevelPerEpisode the next episode opens;
        // the second check stops this at the last episode.
        if((UserData.unlockedLevel[UserData.currentEpisode] >= GameConstants.totalLevelPerEpisode) && (UserData.currentEpisode + 1) < GameConstants.totalEpisodes) {
            UserData.unlockedEpisodes[UserData.currentEpisode + 1] = true;
        }

        UserData.Instance.SaveData();
        AdsManager.Instance.ShowFullScreenAd();
    }

    public void RateUs() {
        // Shows the popup on every showRateAfter-th counted play, e.g. with showRateAfter 5 at
        // counts 0, 5, 10; countForRate is raised in GameStartManager.initGame.
        if(!UserData.isRated && (UserData.countForRate % GameConstants.showRateAfter == 0)) {
            AllMenus.Instance.RatePopup.SetActive(true);
        }
    }

    public void AddPurchasedCoins(int coins) {
        UserData.totalCoins += coins;
        UserData.Instance.SaveData();
    }

    private void CalculateTime() {
        // Play time accumulates only while a banner had loaded or ads are removed.
        if(AdsManager.Instance.isAdsAvailable  || UserData.isAdsRemoved) {
            UserData.TotalPlayTime += Time.deltaTime;
            // Splits seconds into parts, e.g. 3725.4 gives 1 h, 2 min, 5 s and cent about 40; each
            // part below 10 is padded to two digits.
            var hours = Mathf.FloorToInt(UserData.TotalPlayTime / 3600);
            var timeLeft = UserData.TotalPlayTime % 3600;
            var mins = Mathf.FloorToInt(timeLeft / 60);
            timeLeft %= 60;
            var secs = Mathf.FloorToInt(timeLeft);
            var cent = timeLeft - secs;
            cent *= 100;
            string h = string.Empty, m = string.Empty, s = string.Empty;
            if(hours < 10) {
                h = "0" + hours.ToString();
            }
            else {
                h = hours.ToString();
            }
            if(mins < 10) {
                m = "0" + mins.ToString();
            }
            else {
                m = mins.ToString();
            }
            if(secs < 10) {
                s = "0" + secs.ToString();
            }
            else {
                s = secs.ToString();
            }
        }
    }

    IEnumerator PostScreenshot() {
        yield return new WaitForEndOfFrame();
        int width = Screen.width;
        int height = Screen.height;
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();
    }
}
