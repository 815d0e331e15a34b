/*
 * Runs the aim-and-launch tutorial step. While isAiming is set, Update shows the aim joystick and
 * hand, and casts a ray through the centre of camera1 into the shared hit field. SpanCube ends
 * aiming through CrosshairScript, puts a cube clone at the hit point and turns the player toward
 * it. Four seconds later SetPlayerPos lets Update move the player onto hit.point. On arrival it
 * triggers the wall animation and invokes Fading, which clears the tutorial and two seconds later
 * shows tutComp.
 */
using UnityEngine;
using UnityStandardAssets.Cameras;

public class DrawRayCamer : MonoBehaviour
{

    public Camera camera1;
	public Camera camera2;
    private RaycastHit hit;
    public GameObject cube;
    GameObject clone;
    public GameObject player;
    public Vector3 Hitpos;
    bool playerpos;
    public GameObject parentCam;
    public float Speed;
    public bool isAiming;
    CrosshairScript crosshair;
    public GameObject go;
    public GameObject Aim;
    public GameTutorial gameTutorial;
    public GameObject hand;
    public GameObject fadeImage;
    public GameObject tutComp;
    public UnityEngine.UI.Image AimJoyesticOut;
    public UnityEngine.UI.Image AimJoyesticIn;
    // Use this for initialization
    void Start()
    {
        crosshair = FindObjectOfType<CrosshairScript>();
        AimJoyesticOut.enabled = false;
        AimJoyesticIn.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
        gameTutorial = FindObjectOfType<GameTutorial>();
       
        if (isAiming)
        {

            hand.SetActive(true);
            AimJoyesticOut.enabled = true;
            AimJoyesticIn.enabled = true;
            parentCam.GetComponent<AutoCam>().enabled = false;
            if (AimJoyesticOut.GetComponent<ETCJoystick>().isOnDrag)
            {
                gameTutorial.UserTutorialText[2].SetActive(true);
                go.SetActive(true);
            }
            // Bit 8 selects layer 8, and inverting the mask lets the ray hit every layer except 8.
            int layerMask = 1 << 8;
            layerMask = ~layerMask;
            // Viewport (0.5, 0.5) is the centre of the view, where the crosshair is drawn.
            Ray ray = camera1.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
            // On a miss, hit is cleared, and SpanCube does nothing until the aim hits something.
            if (Physics.Raycast(ray, out hit, 500, layerMask))
            {
                Debug.DrawLine(transform.position, hit.point, Color.cyan);
                Hitpos = hit.point;
            }
        }
        else
        {
            camera1.GetComponent<Camera>().enabled = false;
            parentCam.GetComponent<AutoCam>().enabled = true;
            gameTutorial.UserTutorialText[2].SetActive(false);
            go.SetActive(false);
            hand.SetActive(false);
            AimJoyesticOut.enabled = false;
            AimJoyesticIn.enabled = false;
        }
        // hit is not updated during the move because isAiming is false by then, so it still holds
        // the point chosen in SpanCube.
        if (playerpos == true)
        {
            Speed += Time.deltaTime;
            // Speed grows by elapsed seconds, so Speed/2 reaches 1 after two seconds. For example,
            // at Speed 0.5 each frame covers a quarter of the remaining distance. Once Speed/2
            // reaches 1, Lerp clamps and returns hit.point exactly, so the exact Equals test below
            // passes.
            player.transform.position = Vector3.Lerp(player.transform.position, hit.point, Speed/2);
            if (player.transform.position.Equals(hit.point))
            {
                player.GetComponent<Rigidbody>().isKinematic = true;
                player.GetComponent<Animator>().SetTrigger("OnWall");
                Aim.SetActive(false);
                // The wall animation has three seconds to play before Fading runs.
                Invoke("Fading", 3f);
                playerpos = false;
                Speed = 0;
            }
        }
    }
    public void SpanCube()
    {
        if (hit.transform == null)
        {
            return;
        }
        gameTutorial.UserTutorialText[1].SetActive(false);
        isAiming = false;
        crosshair.Aiming(false);
        Aim.SetActive(false);
        camera1.GetComponent<Camera>().enabled = false;
        clone = Instantiate(cube, hit.point, Quaternion.identity);
        player.transform.LookAt(clone.transform);
        // The cube and the player's facing are visible for four seconds before the move begins.
        Invoke("SetPlayerPos", 4f);

    }
    void SetPlayerPos()
    {
        playerpos = true;
        parentCam.GetComponent<AutoCam>().enabled = true;
        go.SetActive(false);
        CancelInvoke("SetPlayerPos");
    }
    void Fading()
    {
        fadeImage.SetActive(true);
        gameTutorial.UserTutorialMethod1();
        Invoke("TutuorialComplete", 2f);
    }
    void TutuorialComplete()
    {
        fadeImage.SetActive(false);
        tutComp.SetActive(true);
        CancelInvoke("TutuorialComplete");
    }
}
