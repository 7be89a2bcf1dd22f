/*
 * Turns UI button presses into static driving state that other scripts read directly: accel,
 * reverse, hand brake and a steer value. Left and right presses only set flags; FixedUpdate ramps
 * steer by steerFactor each physics step while one is held, and releasing either side snaps steer
 * back to zero. TiltControl also writes steer, so the last writer wins.
 */
using UnityEngine;

public class DrivingInput : MonoBehaviour {

    public static float steer;
    public static bool isAccel;
    public static bool isReverse;
    public static bool handBrake;
    private static bool isLeft;
    private static bool isRight;
    private GameObject player;
    /// <summary>
    /// At 50 physics steps a second, holding left for 0.5 s gives steer = -0.5; the value is not
    /// clamped here.
    /// </summary>
    private float steerFactor = 0.02f;

    private void Start() {
        if(player == null) {
            player = GameObject.FindGameObjectWithTag("Player");
        }
    }

    void OnEnable()
    {
        // Clearing on enable keeps a button that was held when the UI was hidden from leaving
        // input stuck on.
        ResetControlles();
    }

    public static void ResetControlles() {
        isAccel = false;
        isReverse = false;
        handBrake = false;
        steer = 0;
        isLeft = false;
        isRight = false;
    }

    private void FixedUpdate()
    {
        // Left takes priority when both flags are set.
        if(isLeft)
        {
            steer -= steerFactor;
        }
        else if(isRight)
        {
            steer += steerFactor;
        }
    }

    public void OnAccelPress() {
        isAccel = true;
    }

    public void OnAccelRelease() {
        isAccel = false;
    }

    public void OnReversePress() {
        isReverse = true;
    }

    public void OnOnReverseRelease() {
        isReverse = false;
    }

    public void OnHandBrakePress() {
        handBrake = true;
    }

    public void OnHandBrakeRelease() {
        handBrake = false;
    }

    public void OnLeftPress() {
        isLeft = true;
    }

    public void OnLeftRelease() {
        // Zeroes steer even if the right side is still held; its ramp then restarts from 0.
        steer = 0;
        isLeft = false;
    }

    public void OnRightPress() {
        isRight = true;
    }

    public void OnRightRelease()
    {
        steer = 0;
        isRight = false;
    }

    public void OnAttackPress() {
        if(player == null) {
            player = GameObject.FindGameObjectWithTag("Player");
        }
        player.GetComponent<PlayerController>().Attack();
    }

    public void OnAttackClick() {
        if(player == null) {
            player = GameObject.FindGameObjectWithTag("Player");
        }
        // Unlike OnAttackPress, this skips the attack when no Player-tagged object exists.
        if(player != null) {
            player.GetComponent<PlayerController>().Attack();
        }
    }
}
