/*
 * Starts a level when the gameplay scene loads: Start reads the current level's start transform
 * and the main camera's VehicleCameraController, then initGame spawns the chosen vehicle there,
 * points the camera at it, seeds the level timer from GameConstants, shows the gameplay UI and
 * marks play as running. The spawned vehicle is kept in the static PlayerVehicle for other
 * scripts.
 */
using UnityEngine;

public class GameStartManager : MonoBehaviour {

    public LevelsContainer levelsContainer;
    private Transform vehicleStartingPosition;
    public GameObject[] vehicles = new GameObject[GameConstants.totalVehicles];

    public static GameObject PlayerVehicle;
    public EVP.VehicleCameraController playerCamera;

    private void Start() {
        // Cleared first so a vehicle from an earlier scene is not seen before the new one spawns.
        PlayerVehicle = null;
        vehicleStartingPosition = levelsContainer.levels[UserData.currentLevel].VehicleStartPosition;
        playerCamera = Camera.main.GetComponent<EVP.VehicleCameraController>();
        initGame();
    }

    public void initGame() {
        PlayerVehicle = (GameObject)Instantiate(vehicles[UserData.currentVehicle], vehicleStartingPosition.position, vehicleStartingPosition.rotation);
        playerCamera.target = PlayerVehicle.transform;
        // Must be set before GameplayData.SetData below, which copies remainingTimeForLevel into
        // its countdown.
        UserData.remainingTimeForLevel = GameConstants.timeForLevels[UserData.currentEpisode, UserData.currentLevel];
        levelsContainer.levels[UserData.currentLevel].gameObject.SetActive(true);
        AllMenus.Instance.gameplayui.SetActive(true);
        AllMenus.Instance.gameplayui.GetComponent<GameplayData>().SetData();
        GameManager.Instance.isGamePlay = true;
        UserData.countForRate++;
        SoundManager.Instance.PlayGameBackgroundSound();
        // Requests an interstitial at level start so one may be ready when the round ends.
        AdsManager.Instance.LoadFullScreenAd();
        GoogleAnalytics.Client.SendEventHit("LevelStart",
                                                        "Episode" + UserData.currentEpisode,
                                                        "Level" + UserData.currentLevel,
                                                        -1,
                                                        false);
    }

    private void Update() {
    }
}
