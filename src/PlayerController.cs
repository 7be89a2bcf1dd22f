using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;
using UnityEngine;
#if !UNITY_IPHONE
using UnityEngine.Advertisements;
#endif
using UnityEngine.UI;

/// <summary>
/// This Class Is Responsible To Move The Player And Checking Player State
/// </summary>
public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// The Flag To Identify IF The Level Is Finished
    /// </summary>
    bool isLevelFinished = false;
    /// <summary>
    /// The Joy Stick Reference
    /// </summary>
    EasyMobileJoystick joyStick;
    /// <summary>
    /// The Animal Body Part Reference 
    /// </summary>
    GameObject emptyBody;
    /// <summary>
    /// The Flag To set The Animal As Lose When The Level Has Been Failed And Win When Completed Successfuly
    /// </summary>
    bool isLevelFailOrComplete;
    /// <summary>
    /// The Blood Splat Positions
    /// </summary>
    public Transform[] bloodSplatPos;
    /// <summary>
    /// The Blood Splat Material
    /// </summary>
    private GameObject bloodSplat;
    /// <summary>
    /// The Blood Clash Effect Material
    /// </summary>
    private GameObject bloodCrush;
    /// <summary>
    /// The Rotation Angle
    /// </summary>
    private int rotationAngle = 40;
    /// <summary>
    /// The Flag To Indicate That The Animal Is Attacked 
    /// </summary>
    private bool isAttacked = false;
    /// <summary>
    /// The Flag To Indicate The Animal Is Surprised
    /// </summary>
    private bool isSurprised = false;
    /// <summary>
    /// The Flag To Indicate That The Animal Is Running
    /// </summary>
    private bool isRun;
    /// <summary>
    /// The Attacked Animal 
    /// </summary>
    private GameObject attackedAnimal = null;
    /// <summary>
    /// Th Force Factor To Set In Animal Dying State
    /// </summary>
    private float forceFactor;
    private float distance = 0;
    /// <summary>
    /// The Reference Of Time 
    /// </summary>
    private float refTime;
    /// <summary>
    /// The Flag To RotateCam
    /// </summary>
    private bool isRotateCamera = false;
    /// <summary>
    /// The Reference To The Deer If Escaped
    /// </summary>
    private GameObject escapedDeer;
    /// <summary>
    /// The Joystick Panel Reference
    /// </summary>
    private GameObject joystickPanel;
    /// <summary>
    /// The Force Value To Be Calculated AddForce
    /// </summary>
    private float calculatedForce = 0;
    /// <summary>
    /// The Surprise Count
    /// </summary>
    private int surpriseCount = 0;
    /// <summary>
    /// The Reference To Water Cylindre Of The Animal 
    /// </summary>
    GameObject WaterCylinder;
    /// <summary>
    /// The Water Spraying Effect Reference 
    /// </summary>
    Transform WaterSpray;
    /// <summary>
    /// The Gas Cylindre Reference Of The Animal
    /// </summary>
    GameObject GasCylinder;
    /// <summary>
    /// The Gas Spraying Effect Reference
    /// </summary>
    Transform GasSpray;
    /// <summary>
    /// The Flag To Indicate That The Animal Is Running
    /// </summary>
    bool isRunMode = false;
    /// <summary>
    /// The Accelerometer Reference Value For Mobile Platforms
    /// </summary>
    private float refVal;
    /// <summary>
    /// The Flag Used To Indicate That The Animal Values Are Reset 
    /// </summary>
    bool isAlreadyReset = false;
    /// <summary>
    /// The Flag To jump The Animal
    /// </summary>
    bool jumpState;
    /// <summary>
    /// The Speed Variable
    /// </summary>
    private float val;
    /// <summary>
    /// The Calculate Speed
    /// </summary>
    private float calculatedSpeed = 0;
    /// <summary>
    /// The Flag To Indicate That Previous Positions State
    /// </summary>
    bool isPreviousStateRun = false;
    /// <summary>
    /// The Flag To Indicate To Check The Collision Is Detected Or Not
    /// </summary>
    private bool CollisionDetect = false;
    /// <summary>
    /// The Flag To Indicate The swipe Points 
    /// </summary>
    public bool isSwipe;
    public bool tutorialforwardstate = false;
    public bool tutorialattackstate = false;
    public bool tutorialroarstate = false;
    public bool tutorialmodestate = false;
    public bool tutorialswipestate = false;
    /// <summary>
    /// The Reference To The Rigidbody
    /// </summary>
    Rigidbody player_rigidbody;
    /// <summary>
    /// The Flag To Indicate Collision State
    /// </summary>
    bool isCollided = false;
    /// <summary>
    /// The Rotation Amount Of The Body On Game Over
    /// </summary>
    private float rotate;
    /// <summary>
    /// The Flag To Indicate The Front Turn
    /// </summary>
    private bool frontTurn = true;

    #region Unity Methods

    /// <summary>
    /// The MonoBehaviour Start Method
    /// </summary>
    private void Start()
    {
        Time.timeScale = 1f;
        joystickPanel = GameObject.FindGameObjectWithTag("joystickPanel");
        isCollided = false;
        Time.timeScale = 1f;
        player_rigidbody = GetComponent<Rigidbody>();
        emptyBody = transform.FindChild("EmptyBody").gameObject;
        surpriseCount = 0;
        CollisionDetect = false;
        frontTurn = true;
        //reset the animator bool values
        this.gameObject.GetComponent<Animator>().SetBool("IsIdle", true);
        this.gameObject.GetComponent<Animator>().SetBool("IsGameOver", false);
        GameManager.Instance.isGameOver = false;
        isPreviousStateRun = false;
        jumpState = false;
        attackedAnimal = null;
        isAttacked = false;
        isSurprised = false;
        rotationAngle = 40;
        isRotateCamera = false;
        distance = 0;
        isRun = false;
        rotate = 0;

        GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -3f, 0);
        isLevelFinished = false;
        bloodSplat = (GameObject)Resources.Load("BloodSplat");
        bloodCrush = (GameObject)Resources.Load("BloodCrush");
        isAlreadyReset = false;
    }

    /// <summary>
    /// The Monobehaviour Update Method
    /// </summary>
    void Update()
    {
        if (joystickPanel == null)
        {
            joystickPanel = GameObject.FindGameObjectWithTag("joystickPanel");
        }
        if (joyStick != null && joyStick.isJoyStickAlive)
        {
            if (joystickPanel != null)
            {
                joystickPanel.SetActive(false);
            }
        }
        else
        {
            if (joystickPanel != null)
            {
                joystickPanel.SetActive(true);
            }
        }
        if (GameManager.Instance.isGameOver == true)
        {
            this.gameObject.GetComponent<Animator>().SetBool("IsGameOver", true);
            this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
        }

        if (GameManager.Instance.isGameOver)
        {
            Time.timeScale = 1f;
            if (rotate < 50)
            {
                emptyBody.transform.localPosition = new Vector3(0.41f, 2.85f, 1.01f);
                rotate = rotate + rotationAngle * Time.deltaTime;
                emptyBody.transform.Rotate(Vector3.down * Time.deltaTime * rotationAngle);
            }
            if (rotate >= 50)
            {
                Time.timeScale = 1f;
            }
            if ((Input.GetMouseButtonDown(0)) && isRotateCamera == false)
            {
                Time.timeScale = 1f;
                if (isLevelFailOrComplete == false)
                {
                    if (UserData.accelerometerFactor == 2)
                    {
                        joyStick.enableJoyStick = false;
                    }
                }

                else
                {
                    if (UserData.accelerometerFactor == 2)
                    {
                        joyStick.enableJoyStick = false;
                    }
                }

            }
        }
    }


    /// <summary>
    /// The FixedUpdate Method Of MonoBehaviour
    /// </summary>
    void FixedUpdate()
    {
        if (joyStick == null)
        {
            joyStick = GameObject.FindGameObjectWithTag("Joystick").GetComponent<EasyMobileJoystick>();
        }
        if (GameManager.Instance.isGamePlay)
        {

            PlayerMovement();
        }
    }

    /// <summary>
    /// The Method To Set The Accelerometer Reference Value
    /// </summary>
    public void setAccelerometerReference()
    {
        refVal = Input.acceleration.y;
    }

    void GetInputTouch()
    {
    }

    /// <summary>
    /// The OnTrigger Enter Method Of MonoBehaviour
    /// </summary>
    /// <param name="collisionInfo"></param>
    void OnTriggerEnter(Collider collisionInfo)
    {
        if (GameManager.Instance.isGamePlay)
        {
            if (collisionInfo.gameObject.name == "Plane001")
            {
                jumpState = false;
            }
        }

    }
    public void ActiveWaterEffect()
    {
    }

    public void ActiveGasEffect()
    {
    }
    void HideGasCyliner()
    {
    }
    void HideWaterCylinder()
    {
    }
    public void ActiveWaterCylinder()
    {
    }

    public void ActiveGasCylinder()
    {
    }

    /// <summary>
    /// The Method To Player Is Lose
    /// </summary>
    public void SetLevelFail()
    {
        GameManager.Instance.isGameOver = true;

    }

    /// <summary>
    /// The OnTriggerStay Method Of MonoBehaviour
    /// </summary>
    /// <param name="collisionInfo"></param>
    void OnTriggerStay(Collider collisionInfo)
    {
    }

    void OnTriggerExit(Collider collisionInfo)
    {

    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        if (GameManager.Instance.isGamePlay)
        {
            if (collisionInfo.gameObject.tag != "MainBase" && collisionInfo.gameObject.tag != "SucessPoint" && collisionInfo.gameObject.tag != "mine" && collisionInfo.gameObject.name == "Cone" && collisionInfo.gameObject.name != "CarFront")
            {
                {
                    gameEnd();
                }
            }
            else if (collisionInfo.gameObject.tag.Equals("Vehicles"))
            {
                if (!isCollided)
                {
                    isCollided = true;
                    Attack();
                    StartCoroutine(applyForce(collisionInfo, 0.3f));
                    Invoke("setIsCollided", 1.0f);
                }
            }
            else if (collisionInfo.gameObject.tag.Equals("TrafficCar"))
            {
                if (!isCollided)
                {
                    Invoke("setIsCollided", 2.0f);
                }
            }
            else if (collisionInfo.gameObject.tag.Equals("FlyingProp"))
            {
                GameObject spark = (GameObject)Instantiate(Resources.Load("Sparks"), collisionInfo.transform.position, Quaternion.identity);
                Destroy(spark, 0.8f);
                UserData.totalCoins += 5;
                if (!isCollided)
                {
                    calculatedForce = 500.0f;
                    isCollided = true;
                    StartCoroutine(applyForce(collisionInfo, 0.0f));
                    Invoke("setIsCollided", 1.0f);
                }
            }
            else if (!collisionInfo.gameObject.tag.Equals("BreakableProp"))
            {
                if (collisionInfo.gameObject.tag.Equals("Army"))
                {
                    if (!isCollided)
                    {
                        Attack();
                        Vector3 vec = new Vector3(collisionInfo.transform.position.x, collisionInfo.transform.position.y + 1.4f, collisionInfo.transform.position.z);
                        GameObject comicEffect = (GameObject)Instantiate(Resources.Load("ComicEffect"), vec, Quaternion.identity);
                        Destroy(comicEffect, 0.5f);
                    }
                }
                else
                {
                    if (collisionInfo.gameObject.name == "Hydrint")
                    {
                        UserData.totalCoins += 5;
                    }
                    else if (collisionInfo.gameObject.tag == "Bullet" || collisionInfo.gameObject.name == "AxeMan")
                    {
                        fishBleeed();
                    }
                    else if (collisionInfo.gameObject.tag == "eat" && isCollided == false)
                    {
                        isCollided = true;
                        Invoke("setIsCollided", 2.0f);
                        Invoke("playAttackSound", 0.2f);
                        Attack();
                        Vector3 vec = new Vector3(collisionInfo.transform.position.x, collisionInfo.transform.position.y + 1, collisionInfo.transform.position.z);
                        GameObject comicEffect = (GameObject)Instantiate(Resources.Load("ComicEffect"), vec, Quaternion.identity);
                        Destroy(comicEffect, 0.5f);

                        if (!collisionInfo.gameObject.name.Contains("Army"))
                        {
                            collisionInfo.gameObject.GetComponent<Animator>().enabled = false;
                            collisionInfo.gameObject.GetComponent<Collider>().enabled = false;
                            calculatedForce = 300.0f;
                            StartCoroutine(applyForce(collisionInfo, 0.0f));

                        }
                    }
                }

            }

        }

    }

    void CheckCollision()
    {
        CollisionDetect = false;
    }

    void RollBeforeIdle()
    {
        Vector3 movement = new Vector3(0.0f, 0, 10 * Time.deltaTime);
        transform.Translate(movement);
    }

    public void SetRoll()
    {

        if (!this.gameObject.GetComponent<Animator>().GetBool("IsRoll"))
        {
            this.gameObject.GetComponent<Animator>().SetBool("IsRoll", true);
            this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRunSkid", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsWalkSkid", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsMoveStairs", false);
        }
    }

    void ResetRoll()
    {
        if (!this.gameObject.GetComponent<Animator>().GetBool("IsIdle"))
        {
            this.gameObject.GetComponent<Animator>().SetBool("IsIdle", true);
            this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRoll", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRunSkid", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsWalkSkid", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsMoveStairs", false);
        }
    }


    void bulletHit()
    {
        if (!this.gameObject.GetComponent<Animator>().GetBool("IsHit"))
        {
            this.gameObject.GetComponent<Animator>().SetBool("IsHit", true);
        }
        this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRighTurn", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
        Invoke("resetIdle", 0.5f);
    }

    void resetIdle()
    {
        if (!this.gameObject.GetComponent<Animator>().GetBool("IsIdle"))
        {
            this.gameObject.GetComponent<Animator>().SetBool("IsIdle", true);
        }
        this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", false);
    }

    void OnGUI()
    {
    }

    void playSound(GameObject collider)
    {
        switch (collider.name)
        {
            case "Tree":
                break;
            case "Prey":
                break;
            case "bufallo":
                break;

            case "Deer":
                break;
            case "Zebra":
                break;
        }
    }

    public void gameEnd()
    {
        GameManager.Instance.isGameOver = true;
        rotationAngle = 30;
        Invoke("GameOver", 1f);
    }

    public void GameLevelComplete()
    {
        Invoke("LevelComplete", 1.5f);
    }

    public void GameLevelFail()
    {
        Invoke("resetIdle", 0f);
        Invoke("setDeath", 0.2f);
        setDeath();
        Invoke("RotateCameraOnLevelFail", 0.25f);
    }

    void RotateCameraOnLevelFail()
    {
        isLevelFailOrComplete = false;
        isLevelFinished = true;
    }

    public void GameOver()
    {
        isLevelFailOrComplete = false;
        isLevelFinished = true;
    }


    void setDeath()
    {
        this.gameObject.GetComponent<Animator>().SetBool("IsDeath", true);
        this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", false);
    }

    void changeCamState()
    {
        GameObject.FindGameObjectWithTag("MainCamera").SendMessage("SetLionCamera");
    }

    void LevelComplete()
    {
        if (GameManager.Instance.isGamePlay && !isLevelFinished)
        {
            Invoke("resetIdle", 1f);
            rotationAngle = 30;
            Invoke("setGameOver", 2f);
            Invoke("backToIdle", 4.9f);
            isLevelFailOrComplete = true;
            isLevelFinished = true;
            GameObject.FindGameObjectWithTag("MainCamera").SendMessage("SetLionCamera");
            AdsManager.Instance.ShowFullScreenAd();
            GameManager.Instance.AddCoins(Constants.LEVELCOMPLETECOINS);
        }
    }
    void setGameOver()
    {
        if (!this.gameObject.GetComponent<Animator>().GetBool("IsGameOver"))
        {
            this.gameObject.GetComponent<Animator>().SetBool("IsGameOver", true);
        }
        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRollingDeath", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRunFast", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
    }

    /// <summary>
    /// The Method For Animal Movement 
    /// </summary>
    public void PlayerMovement()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (joyStick.position.y >= 0 && joyStick.position.y < 0.1)
            {
                if (!this.gameObject.GetComponent<Animator>().GetBool("IsIdle"))
                {
                    this.gameObject.GetComponent<Animator>().SetBool("IsIdle", true);
                }
                this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
                turnPlayer();
            }
            else if (joyStick.position.y > 0.1 && joyStick.position.y < 0.25)
            {
                GetComponent<Rigidbody>().isKinematic = false;
                Constants.walkSpeed = 3;
                if (!this.gameObject.GetComponent<Animator>().GetBool("IsWalk"))
                {
                    this.gameObject.GetComponent<Animator>().SetBool("IsWalk", true);
                }
                this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
                translatePlayer();
                turnPlayer();
            }
            else if (joyStick.position.y >= 0.25)
            {
                GetComponent<Rigidbody>().isKinematic = false;
                Constants.walkSpeed = 5;
                if (!this.gameObject.GetComponent<Animator>().GetBool("IsRun"))
                {
                    this.gameObject.GetComponent<Animator>().SetBool("IsRun", true);
                }
                this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
                translatePlayer();
                turnPlayer();
            }
            else if (joyStick.position.y < 0 && joyStick.position.y > -0.1)
            {
                if (!this.gameObject.GetComponent<Animator>().GetBool("IsIdle"))
                {
                    this.gameObject.GetComponent<Animator>().SetBool("IsIdle", true);
                }
                this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", false);

            }
            else if (joyStick.position.y < -0.1 && joyStick.position.y > -0.25)
            {
                GetComponent<Rigidbody>().isKinematic = false;
                if (!this.gameObject.GetComponent<Animator>().GetBool("IsWalkBack"))
                {
                    this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", true);
                }

                this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
                translatePlayer();
                turnPlayer();
            }
            else if (joyStick.position.y < -0.25)
            {
                GetComponent<Rigidbody>().isKinematic = false;
                if (!this.gameObject.GetComponent<Animator>().GetBool("IsWalkBack"))
                {
                    this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", true);
                }

                this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
                this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
                isPreviousStateRun = true;
                translatePlayer();
                turnPlayer();
            }
        }
        else
        {
            if (!isAttacked)
            {
                if (Input.GetAxis("Vertical") > 0.01f && Input.GetAxis("Vertical") < 0.1f)
                {
                    GetComponent<Rigidbody>().isKinematic = false;
                    if (!this.gameObject.GetComponent<Animator>().GetBool("IsWalk"))
                    {
                        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", true);
                    }
                    this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
                    translatePlayer();
                }
                else if (Input.GetAxis("Vertical") > 0.1f)
                {
                    GetComponent<Rigidbody>().isKinematic = false;
                    if (!this.gameObject.GetComponent<Animator>().GetBool("IsRun"))
                    {
                        this.gameObject.GetComponent<Animator>().SetBool("IsRun", true);
                    }
                    this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
                    isPreviousStateRun = true;
                    translatePlayer();
                }
                else if (Input.GetAxis("Vertical") < -0.1f)
                {
                    GetComponent<Rigidbody>().isKinematic = false;
                    if (!this.gameObject.GetComponent<Animator>().GetBool("IsWalkBack"))
                    {
                        this.gameObject.GetComponent<Animator>().SetBool("IsWalkBack", true);
                    }
                    this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsRollingDeath", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsRunFast", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
                    this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
                    isPreviousStateRun = true;
                    translatePlayer();
                }
                if (Input.GetAxis("Vertical") > 0.001f)
                {
                    if (Input.GetAxis("Horizontal") < -0.1)
                    {
                        float ang = Input.GetAxis("Horizontal");
                        Vector3 movement = new Vector3(0, ang * 40 * Time.deltaTime, 0.0f);
                        transform.Rotate(movement);
                    }
                    else if (Input.GetAxis("Horizontal") > 0.1)
                    {
                        float ang = Input.GetAxis("Horizontal");
                        Vector3 movement = new Vector3(0, ang * 40 * Time.deltaTime, 0);
                        transform.Rotate(movement);
                    }
                }
                else if (Input.GetAxis("Horizontal") < -0.1 && !this.gameObject.GetComponent<Animator>().GetBool("IsLeftTurn"))
                {
                    this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", true);
                    Invoke("resetTurn", 0.5f);
                    this.gameObject.transform.Rotate(0, -20f, 0);
                }
                else if (Input.GetAxis("Horizontal") > 0.1 && !this.gameObject.GetComponent<Animator>().GetBool("IsRightTurn"))
                {
                    this.gameObject.transform.Rotate(0, 20f, 0);
                    this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", true);
                    Invoke("resetTurn", 0.5f);
                }
            }
        }

    }

    void resetTurn()
    {
        this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
    }

    void setwolfRunTest()
    {
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", true);
    }

    void resetWolfRunTest()
    {
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
    }

    /// <summary>
    /// The method to Player Linear Movement
    /// </summary>
    private void translatePlayer()
    {

        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (UserData.accelerometerFactor == 2)
            {
                if (joyStick.position.y > 0)
                {
                    Vector3 movement = new Vector3(0.0f, 0.0f, joyStick.position.y * Constants.walkSpeed * Time.deltaTime);
                    transform.Translate(movement);
                }
                else
                {
                    Vector3 movement = new Vector3(0.0f, 0.0f, joyStick.position.y * 0.8f * Time.deltaTime);
                    transform.Translate(movement);
                }
            }
            else
            {
                if (calculatedSpeed > 0.12)
                {
                    Vector3 movement = new Vector3(0.0f, 0, (Input.acceleration.y - refVal) * 1 * Constants.walkSpeed * 2 * Time.deltaTime);
                    transform.Translate(movement);
                }

                else if (calculatedSpeed < -0.02)
                {
                    Vector3 movement = new Vector3(0.0f, 0, calculatedSpeed * 1 * 7 * 1 * Time.deltaTime);
                    transform.Translate(movement);
                }
            }
        }
        else
        {
            Vector3 movement = new Vector3(0.0f, 0.0f, Input.GetAxis("Vertical") * Constants.walkSpeed * Time.deltaTime);
            transform.Translate(movement);
        }
    }

    /// <summary>
    /// The Method To Player Rotation
    /// </summary>
    private void turnPlayer()
    {
        if (UserData.accelerometerFactor == 2)
        {
            if (joyStick.position.x > 0.06f)
            {
                Vector3 movement = new Vector3(0, joyStick.position.x * 50 * Time.deltaTime, 0.0f);
                transform.Rotate(movement);
            }
            else if (joyStick.position.x < -0.06f)
            {
                Vector3 movement = new Vector3(0, joyStick.position.x * 50 * Time.deltaTime, 0.0f);
                transform.Rotate(movement);
            }
        }
        else
        {
            if (Input.acceleration.x < -0.05)
            {
                Vector3 movement = new Vector3(0, Input.acceleration.x * 30 * Time.deltaTime, 0.0f);
                transform.Rotate(movement);
            }
            else if (Input.acceleration.x > 0.05)
            {
                Vector3 movement = new Vector3(0, Input.acceleration.x * 30 * Time.deltaTime, 0);
                transform.Rotate(movement);
            }
        }
    }

    void turnWhileStanding()
    {
        isAlreadyReset = true;
        if (UserData.accelerometerFactor == 2)
        {
            if (Input.acceleration.x < -0.1)
            {
                this.gameObject.transform.Rotate(this.gameObject.transform.rotation.x, this.gameObject.transform.rotation.y - 20f, this.gameObject.transform.rotation.z);
                this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", true);
                Invoke("resetTurn", 0.5f);
            }
            else
            {
                this.gameObject.transform.Rotate(this.gameObject.transform.rotation.x, this.gameObject.transform.rotation.y + 20f, this.gameObject.transform.rotation.z);
                this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", true);
                Invoke("resetTurn", 0.5f);
            }
        }
        else if (UserData.accelerometerFactor == 1)
        {
            if (Input.acceleration.x < -0.1)
            {
                this.gameObject.transform.Rotate(this.gameObject.transform.rotation.x, this.gameObject.transform.rotation.y - 20f, this.gameObject.transform.rotation.z);
                this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", true);
                Invoke("resetTurn", 0.5f);
            }
            else
            {
                this.gameObject.transform.Rotate(this.gameObject.transform.rotation.x, this.gameObject.transform.rotation.y + 20f, this.gameObject.transform.rotation.z);
                this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", true);
                Invoke("resetTurn", 0.5f);
            }
        }
    }

    void turnLeft()
    {
        if (!this.gameObject.GetComponent<Animator>().GetBool("IsLeftTurn"))
        {
            this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", true);
        }
        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsGameOver", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
    }
    void turnRight()
    {
        if (!this.gameObject.GetComponent<Animator>().GetBool("IsRightTurn"))
        {
            this.gameObject.GetComponent<Animator>().SetBool("IsRightTurn", true);
        }
        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsGameOver", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsLeftTurn", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
    }

    // Set Gravity For the Player
    public void setGravity()
    {
        GetComponent<Rigidbody>().useGravity = true;
        Invoke("resetGravity", 2f);
    }

    //Resetting the Gravity
    private void resetGravity()
    {
        GetComponent<Rigidbody>().useGravity = false;
    }

    void RemovePhysics()
    {
    }

    void AddPhysics()
    {
    }

    /// <summary>
    /// When the animal is Attacked On Death this method will get called
    /// </summary>
    public void RollingDeath()
    {
        gameEnd();
        this.gameObject.GetComponent<Animator>().SetBool("IsRollingDeath", true);
        this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
    }

    /// <summary>
    /// Setting The Animal Into Surprised State
    /// </summary>
    private void surprised()
    {
        if (!isSurprised)
        {
            isSurprised = true;
            this.gameObject.GetComponent<Animator>().SetBool("IsSurprised", true);
            this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRunFast", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
            Invoke("resetSurprise", 2.0f);
        }
    }

    //Reset the bools to idle
    public void resetSurprise()
    {
        this.gameObject.GetComponent<Animator>().SetBool("IsIdle", true);
        this.gameObject.GetComponent<Animator>().SetBool("IsSurprised", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRunFast", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
        isSurprised = false;
    }

    public void AttackOnPress()
    {
        if (!isAttacked)
        {
            isSwipe = false;
            isAttacked = true;
            this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", true);
            this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRunFast", false);
            if (GetComponent<Animator>().speed > 0.5f)
            {
                Invoke("resetAttack", 0.7f);
            }
            else
            {
                Invoke("resetAttack", 1.4f);
            }
        }
    }

    /// <summary>
    /// The Attack Method To Set Animations
    /// </summary>
    public void Attack()
    {
        if (!isAttacked)
        {
            isSwipe = false;
            isAttacked = true;
            this.gameObject.GetComponent<Animator>().SetBool("IsAttack", true);
            this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRunFast", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
            if (GetComponent<Animator>().speed > 0.5f)
            {
                Invoke("resetAttack", 1f);
            }
            else
            {
                Invoke("resetAttack", 2.4f);
            }
        }
    }

    public void Roar()
    {
        if (!isAttacked)
        {
            if (tutorialroarstate && UserData.currentLevel == 2)
            {
                tutorialroarstate = false;
            }
            Time.timeScale = 0.65f;
            emptyBody.transform.localEulerAngles = new Vector3(0, 250, 0);
            isAttacked = true;
            this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRoar", true);
            this.gameObject.GetComponent<Animator>().SetBool("IsIdle", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsRunFast", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
            this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
            Invoke("resetRoar", 1.8f);
        }
    }

    void resetRoar()
    {
        emptyBody.transform.localEulerAngles = new Vector3(0, 0, 0);
        isAttacked = false;
        this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRoar", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsIdle", true);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRunFast", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsBackAttack", false);
        Time.timeScale = 1;
    }

    public void setHealth()
    {
    }

    void resetAttack() //Reset The attack
    {
        this.gameObject.GetComponent<Animator>().SetBool("IsAttack", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsAttackOnPress", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsIdle", true);
        this.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsRun", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsHit", false);
        this.gameObject.GetComponent<Animator>().SetBool("IsDeath", false);
        isAttacked = false;
    }

    /// <summary>
    /// The Method To Jump The Main Animal
    /// </summary>
    void Jump()
    {
        jumpState = true;
        setGravity();
    }

    void fishBleeed()
    {
    }

    void JumpWaterSplashBleeed()
    {
    }

    void CreateCallOut()
    {
    }

    //Resetting the Game Over bool to Idle
    void backToIdle()
    {
        this.gameObject.GetComponent<Animator>().SetBool("IsGameOver", false);
    }

    //Instantiating the Claw Slash Effect
    void instantiateClawSlashEffect()
    {
        GameObject clawPosition = transform.FindChild("ClawEffectPosition").gameObject;
        var particle = Resources.Load("Claw Slash") as GameObject;
        var clone = Instantiate(particle, clawPosition.transform.position, Quaternion.Euler(clawPosition.transform.eulerAngles)) as GameObject;
        Destroy(clone, 0.2f);
    }

    public void ModeActivate()
    {
        if (tutorialmodestate && UserData.currentLevel == 2)
        {
            tutorialmodestate = false;
        }
    }

    /// <summary>
    /// The Method To Call On First Time Roaring When the Game Starts
    /// </summary>
    void roarFirstTime()
    {
        Invoke("playRoarSound", 0.5f);
        Roar();
        Invoke("startAI", 2f);
    }

    void startAI()
    {
        GameObject[] animalList = GameObject.FindGameObjectsWithTag("eat");
        for (int i = 0; i < animalList.Length; i++)
        {
        }
    }

    /// <summary>
    /// The Method To Instntiate Thunder Effect And Name It As RoarEffect
    /// </summary>
    void instantiateThunderEffect()
    {
        GameObject thunderPosition = transform.FindChild("ThunderEffectPosition").gameObject;
        var particle = Resources.Load("RoarEffect") as GameObject;
        var clone = Instantiate(particle, thunderPosition.transform.position, Quaternion.Euler(particle.transform.eulerAngles)) as GameObject;
        Destroy(clone, 1.8f);
    }

    void playRoarSound()
    {
    }

    /// <summary>
    /// The Method To Add Multiple Forces To Animals And Objects
    /// </summary>
    /// <param name="collisionInfo"></param>
    /// <param name="seconds"></param>
    /// <returns></returns>
    IEnumerator applyForce(Collision collisionInfo, float seconds)
    {
        if (collisionInfo.gameObject.tag.Equals("Vehicles"))
        {
            if (collisionInfo.gameObject.name.Contains("ArmyTruck"))
            {
                calculatedForce = 0;
            }
            else
            {
                calculatedForce = 0.5f;
            }

        }

        yield return new WaitForSeconds(seconds);
        collisionInfo.transform.LookAt(LookAwayFrom(collisionInfo.transform.position));
        Vector3 force = new Vector3(0, calculatedForce, calculatedForce);
        collisionInfo.rigidbody.AddForce(force);
        collisionInfo.rigidbody.AddTorque(Vector3.up * calculatedForce);
        collisionInfo.rigidbody.AddTorque(Vector3.right * calculatedForce);
        calculatedForce = 0;
        yield return null;
    }

    Vector3 LookAwayFrom(Vector3 point)
    {

        return 2f * point - transform.position;

    }

    private void setIsCollided()
    {
        isCollided = false;
    }

    private void playAttackSound()
    {
    }
    public Vector3 ballisticVel(Transform target, float angle)
    {
        Vector3 dir = target.position - transform.position;   //get target direction
        float h = dir.y;                        //get height difference
        dir.y = 0;                              //retain only the horizontal direction

        float dist = dir.magnitude;             //get horizontal distance
        float a = angle * Mathf.Deg2Rad;        //convert angle to radians
        dir.y = dist * Mathf.Tan(a);            //set dir to the elevation angle
        dist += h / Mathf.Tan(a);               //correct for small height differences

        //calculate the velocity magnitude
        float vel = Mathf.Sqrt(dist * Physics.gravity.magnitude / Mathf.Sin(2 * a));
        return vel * dir.normalized;
    }
    #endregion
}
