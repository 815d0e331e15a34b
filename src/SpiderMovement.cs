/*
 * Moves the player through a level's waypoints in timed hops, then hands control back to the
 * joystick at the end of the path. StartLerping is called once per hop. It disables the fly
 * buttons, picks the next target from the current level's array, choosing the after-pickup array
 * once the scene controller reports the body was picked up, and sets _isLerping. FixedUpdate then
 * interpolates the position. On arrival it advances every waypoint counter and re-enables the
 * buttons one second later. Level 1 has a single target, and once that hop ends the level is won
 * after a two-second wait.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;


public class SpiderMovement : MonoBehaviour
{
    // Lerping 
    public bool _isLerping;
    /// <summary>
    /// Endpoints and start time of the hop that is running. They are set together in StartLerping
    /// and read in FixedUpdate.
    /// </summary>
    private Vector3 _startPosition;
    private Vector3 _endPosition;
    private float _timeStartedLerping;
    /// <summary>
    /// The object that is moved. It needs a Rigidbody and an Animator, because StartLerping fetches
    /// both from it.
    /// </summary>
    public GameObject Player;
    /// <summary>
    /// Duration of one hop in seconds. It must be non-zero, because FixedUpdate divides by it.
    /// </summary>
    public float timeTakenDuringLerp = 1f;
    public float distanceToMove = 50;
    float fraction;
	


    
    /// <summary>
    /// Waypoint arrays per level. Each hop lands 10 units above the chosen point and takes on its
    /// rotation. Levels 2, 5, 6, 8 and 10 have a second array that is used after pickup.
    /// </summary>
    public GameObject level1point;
    public GameObject[] Level2Points;
    public GameObject[] level2PointsAfterPickUp;
    public GameObject[] Level5Points;
    public GameObject[] level5PointsAfterPickUp;
    public GameObject[] level3Points;
    public GameObject[] level4Points;
    public GameObject[] Level6Points;
    public GameObject[] Level6PointsAfterPickUp;
    public GameObject[] Level7Points;
    public GameObject[] Level8Points;
    public GameObject[] Level8PointsAfterPickUp;
    public GameObject[] Level9Points;
    public GameObject[] Level10Points;
    public GameObject[] Level10PointsAfterPickUp;
    
    /// <summary>
    /// Scene controller found in Start. It supplies the pickup flag, the buttons and the joystick
    /// parts that this script toggles.
    /// </summary>
    GameSceneController gsc;
    public GameObject playerCamera;
    public GameObject groundChecker;
    public GameObject[] playerHand;
    /// <summary>
    /// Waypoint index used by level 2. For levels 3 and 4 it only guards the range, while those
    /// levels index with their own counters.
    /// </summary>
    public int i;
    /// <summary>
    /// Per-level waypoint counters. All of them are incremented together on each arrival, but only
    /// the current level's counter selects a target.
    /// </summary>
    int level3,level4,level6,level5,level7,level8,level9,level10;
    public bool tutorialMove;
    // Start is called before the first frame update
    void Start()
    {
      // Every counter starts at zero, so the first hop in any level goes to element 0.
      i = 0;
      level3=0;
      level4=0;
        level6 = 0;
        level5 = 0;
        level8 = 0;
        level7 = 0;
        level9 = 0;
        level10 = 0;
        // Looked up once, so StartLerping fails if the scene has no GameSceneController when this
        // object starts.
        gsc = FindObjectOfType<GameSceneController>();
      

    }
 
    /// <summary>
    /// Starts one hop toward the current level's next waypoint. If the active counter is out of
    /// range for the chosen array, _endPosition keeps the previous target.
    /// </summary>
    public void StartLerping()
    {
       
      

        _isLerping = true;
        // Both fly buttons stay non-interactable for the whole hop. FlyButtonActive turns them
        // back on one second after arrival, which prevents a second hop from starting mid-flight.
        gsc.TutorialFlyButton.GetComponent<Button>().interactable = false;
        gsc.flyBtn.GetComponent<Button>().interactable = false;
        // Time.time at this call is the zero point for percentageComplete in FixedUpdate.
        _timeStartedLerping = Time.time;
        groundChecker.GetComponent<GroundCHeck>().enabled = true;
        playerCamera.SetActive(true);
        // The hop starts from wherever the player is now, not from the previous waypoint.
        _startPosition = Player.transform.position;
        Player.GetComponent<Animator>().SetTrigger("Onground");
        
        // Physics is turned on during the hop; FixedUpdate sets the position directly each step
        // and clears the velocity gravity built up on arrival, so the body falls only when no hop
        // is running.
        Player.GetComponent<Rigidbody>().useGravity = true;
        Player.GetComponent<Rigidbody>().isKinematic = false;
        // Level 1 has a single point and no range check. tutorialMove marks the hop so that
        // FixedUpdate can schedule the win once the hop ends.
        if (GameController.Instance.CurrentLevel==1)
        {
            // The target is raised 10 units above the waypoint. For a point at (5, 0, 8), the
            // player lerps to (5, 10, 8).
            _endPosition = new Vector3(level1point.transform.position.x, level1point.transform.position.y + 10f, level1point.transform.position.z);
            Player.transform.rotation = level1point.transform.rotation;
            tutorialMove = true;
        }
        if (GameController.Instance.CurrentLevel==2)
        {
            // The two branches test opposite values of the pickup flag, so at most one of them
            // sets the target.
            if (i< Level2Points.Length&&!gsc.isBodyPickUp==true)
            {
                _endPosition = new Vector3(Level2Points[i].transform.position.x, Level2Points[i].transform.position.y + 10f, Level2Points[i].transform.position.z);
                Player.transform.rotation = Level2Points[i].transform.rotation;
                
            }
            if (gsc.isBodyPickUp==true&&i<level2PointsAfterPickUp.Length)
            {
                _endPosition = new Vector3(level2PointsAfterPickUp[i].transform.position.x, level2PointsAfterPickUp[i].transform.position.y + 10f, level2PointsAfterPickUp[i].transform.position.z);
                Player.transform.rotation = level2PointsAfterPickUp[i].transform.rotation;
            }
        }
        if (GameController.Instance.CurrentLevel == 3)
        {
            if (i < level3Points.Length)
            {
                // The guard checks i but the array is read at level3. The same pattern applies to
                // level 4.
                _endPosition = new Vector3(level3Points[level3].transform.position.x, level3Points[level3].transform.position.y + 10f, level3Points[level3].transform.position.z);
                Player.transform.rotation = level3Points[level3].transform.rotation;
            }

        }
        if (GameController.Instance.CurrentLevel == 4)
        {
            if (i < level4Points.Length)
            {
                _endPosition = new Vector3(level4Points[level4].transform.position.x, level4Points[level4].transform.position.y + 10f, level4Points[level4].transform.position.z);
                Player.transform.rotation = level4Points[level4].transform.rotation;
            }

        }
        if (GameController.Instance.CurrentLevel==5)
        {
            if (level5<Level5Points.Length&&!gsc.isBodyPickUp==true)
            {
                _endPosition = new Vector3(Level5Points[level5].transform.position.x, Level5Points[level5].transform.position.y + 10f, Level5Points[level5].transform.position.z);
                Player.transform.rotation = Level5Points[level5].transform.rotation;
                
            }
            if (gsc.isBodyPickUp==true&&level5<level5PointsAfterPickUp.Length)
            {
                _endPosition = new Vector3(level5PointsAfterPickUp[level5].transform.position.x, level5PointsAfterPickUp[level5].transform.position.y + 10f, level5PointsAfterPickUp[level5].transform.position.z);
                Player.transform.rotation = level5PointsAfterPickUp[level5].transform.rotation;
            }
        }
        if (GameController.Instance.CurrentLevel==6)
        {
            if (level6<Level6Points.Length&&!gsc.isBodyPickUp==true)
            {
                _endPosition = new Vector3(Level6Points[level6].transform.position.x, Level6Points[level6].transform.position.y + 10f, Level6Points[level6].transform.position.z);
                Player.transform.rotation = Level6Points[level6].transform.rotation;
                
            }
            if (gsc.isBodyPickUp==true&&level6<Level6PointsAfterPickUp.Length)
            {
                _endPosition = new Vector3(Level6PointsAfterPickUp[level6].transform.position.x, Level6PointsAfterPickUp[level6].transform.position.y + 10f, Level6PointsAfterPickUp[level6].transform.position.z);
                Player.transform.rotation = Level6PointsAfterPickUp[level6].transform.rotation;
            }
        }
        if(GameController.Instance.CurrentLevel == 7)
        {
            if (level7 < Level7Points.Length)
            {
                _endPosition = new Vector3(Level7Points[level7].transform.position.x, Level7Points[level7].transform.position.y + 10f, Level7Points[level7].transform.position.z);
                Player.transform.rotation = Level7Points[level7].transform.rotation;
            }

        }
        if (GameController.Instance.CurrentLevel==8)
        {
            if (level8<Level8Points.Length&&!gsc.isBodyPickUp==true)
            {
                _endPosition = new Vector3(Level8Points[level8].transform.position.x, Level8Points[level8].transform.position.y + 10f, Level8Points[level8].transform.position.z);
                Player.transform.rotation = Level8Points[level8].transform.rotation;
                
            }
            if (gsc.isBodyPickUp==true&&level8<Level8PointsAfterPickUp.Length)
            {
                _endPosition = new Vector3(Level8PointsAfterPickUp[level8].transform.position.x, Level8PointsAfterPickUp[level8].transform.position.y + 10f, Level8PointsAfterPickUp[level8].transform.position.z);
                Player.transform.rotation = Level8PointsAfterPickUp[level8].transform.rotation;
            }
        }
        if(GameController.Instance.CurrentLevel == 9)
        {
            if (level9 < Level9Points.Length)
            {
                _endPosition = new Vector3(Level9Points[level9].transform.position.x, Level9Points[level9].transform.position.y + 10f, Level9Points[level9].transform.position.z);
                Player.transform.rotation = Level9Points[level9].transform.rotation;
            }

        }
        if (GameController.Instance.CurrentLevel==10)
        {
            if (level10<Level10Points.Length&&!gsc.isBodyPickUp==true)
            {
                _endPosition = new Vector3(Level10Points[level10].transform.position.x, Level10Points[level10].transform.position.y + 10f, Level10Points[level10].transform.position.z);
                Player.transform.rotation = Level10Points[level10].transform.rotation;
                
            }
            if (gsc.isBodyPickUp==true&&level10<Level10PointsAfterPickUp.Length)
            {
                _endPosition = new Vector3(Level10PointsAfterPickUp[level10].transform.position.x, Level10PointsAfterPickUp[level10].transform.position.y + 10f, Level10PointsAfterPickUp[level10].transform.position.z);
                Player.transform.rotation = Level10PointsAfterPickUp[level10].transform.rotation;
            }
        }



        // This block and the ones that follow detect when the hop just started goes to the last
        // point of the active array, that is, counter == Length - 1. They reset that counter,
        // enable the joystick, hide the fly button and turn off the hop camera. For example, with
        // 4 points the fourth hop starts with the counter at 3 and triggers this block. The hop
        // itself still completes in FixedUpdate.
        if (i == Level2Points.Length-1&&gsc.isBodyPickUp==false&&GameController.Instance.CurrentLevel==2)
        {
            i = 0;

 
            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            playerCamera.SetActive(false);
        }
        if (i == level2PointsAfterPickUp.Length-1&&gsc.isBodyPickUp==true&&GameController.Instance.CurrentLevel==2)
        {
            i = 0;

            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            playerCamera.SetActive(false);
        }
        if (level5 == Level5Points.Length-1&&gsc.isBodyPickUp==false&&GameController.Instance.CurrentLevel==5)
        {
            level5 = 0;
          
            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            playerCamera.SetActive(false);
        }
        if (level5 == level5PointsAfterPickUp.Length - 1 && gsc.isBodyPickUp == true && GameController.Instance.CurrentLevel == 5)
        {
            level5 = 0;

            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            playerCamera.SetActive(false);
        }
        if (level6 == Level6Points.Length-1&&gsc.isBodyPickUp==false&&GameController.Instance.CurrentLevel==6)
        {
            level6 = 0;

            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            playerCamera.SetActive(false);
        }
        if (level6 == Level6PointsAfterPickUp.Length - 1 && gsc.isBodyPickUp == true && GameController.Instance.CurrentLevel == 6)
        {
            level6 = 0;

            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            playerCamera.SetActive(false);
        }
        if (level8 == Level8Points.Length-1&&gsc.isBodyPickUp==false&&GameController.Instance.CurrentLevel==8)
        {
            level8 = 0;
            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            playerCamera.SetActive(false);
        }
        if (level8 == Level8PointsAfterPickUp.Length - 1 && gsc.isBodyPickUp == true && GameController.Instance.CurrentLevel == 8)
        {
            level8 = 0;
            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            playerCamera.SetActive(false);
        }

        // Levels 7, 9, 3 and 4 have no pickup variant, so only the level number and the counter
        // are tested.
        if (GameController.Instance.CurrentLevel == 7 && level7 == Level7Points.Length - 1)
        {
            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            level7 = 0;
            playerCamera.SetActive(false);
        }
        if (GameController.Instance.CurrentLevel == 9 && level9 == Level9Points.Length - 1)
        {
            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            level9 = 0;
            playerCamera.SetActive(false);
        }
        if (level10 == Level10Points.Length-1&&gsc.isBodyPickUp==false&&GameController.Instance.CurrentLevel==10)
        {
            level10 = 0;

            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            playerCamera.SetActive(false);
        }
        if (level10 == Level10PointsAfterPickUp.Length - 1 && gsc.isBodyPickUp == true && GameController.Instance.CurrentLevel == 10)
        {
            level10 = 0;
    
            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            playerCamera.SetActive(false);
        }
        if (GameController.Instance.CurrentLevel == 3 && level3 == level3Points.Length - 1)
        {
            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            level3 = 0;
            playerCamera.SetActive(false);
        }
        if (GameController.Instance.CurrentLevel == 4 && level4 == level4Points.Length - 1)
        {
            gsc.joyestickIn.enabled = true;
            gsc.joystickout.enabled = true;
            gsc.flyBtn.SetActive(false);
            level4 = 0;
            playerCamera.SetActive(false);
        }
      

    }

    void FixedUpdate()
    {
     
        // Runs on the physics step so that the position written here agrees with the Rigidbody
        // that StartLerping made non-kinematic.
        if (_isLerping)
        {
            // We want percentage = 0.0 when Time.time = _timeStartedLerping
            // and percentage = 1.0 when Time.time = _timeStartedLerping + timeTakenDuringLerp
            // In other words, we want to know what percentage of "timeTakenDuringLerp" the value
            // "Time.time - _timeStartedLerping" is.

            float timeSinceStarted = Time.time - _timeStartedLerping;
            // With a duration of 1 second, 0.25 seconds after the start this is 0.25, a quarter of
            // the way.
            float percentageComplete = timeSinceStarted / timeTakenDuringLerp;
            // A one-shot air sound is started on every fixed step while the hop runs, not once per
            // hop.
            SounController.Instance.AirSoundMethod();
            // Set our position as a fraction of the distance between the markers.
            Player.transform.position = Vector3.Lerp(_startPosition, _endPosition, percentageComplete);

            // Check if we've reached destination
            if (percentageComplete >=1)
            {
                
                _isLerping = false;
                // Clears the fall speed gravity built up during the hop, so the player does not
                // keep that speed after arriving.
                Player.GetComponent<Rigidbody>().velocity = Vector3.zero;
                 // Re-enables the fly buttons after a one-second delay rather than on the landing
                 // step.
                 Invoke("FlyButtonActive", 1);
                
              
                // All counters advance, whatever the level. A counter that was reset to 0 in
                // StartLerping for the final hop becomes 1 here.
                i++;
                level3++;
                level4++;
                level5++;
                level6++;
                level7++;
                level8++;
                level9++;
                level10++;
                
               
             
               
            }
        }
        //for calling for wait method
        if(GameController.Instance.CurrentLevel==1 &&_isLerping==false&&tutorialMove==true)
        {
            // Clearing tutorialMove straight away means that, of the later fixed steps with no hop
            // running, none schedule the win again.
            Invoke("WaitForTutotrialComp", 2);
            tutorialMove = false;
        }
    }
    /// <summary>
    /// Ends the level 1 tutorial. It reports the win to the scene controller and hides both fly
    /// buttons.
    /// </summary>
    void WaitForTutotrialComp()
    {
        // Removes any other pending calls to this method so the win is reported only once.
        CancelInvoke("WaitForTutotrialComp");
        gsc.GameWin();
        gsc.flyBtn.SetActive(false);
        gsc.TutorialFlyButton.SetActive(false);
    }
    /// <summary>
    /// Undoes the interactable lock set in StartLerping, allowing the next hop.
    /// </summary>
    void FlyButtonActive()
    {
        gsc.TutorialFlyButton.GetComponent<Button>().interactable = true;
        gsc.flyBtn.GetComponent<Button>().interactable = true;
        
       
    }
}
