/*
 * Switches between the follow camera and an aiming view with a crosshair. Aiming(true) turns off
 * the AutoCam on objectCam, turns on the aim camera of DrawRayCamer and sets both crosshair and
 * DrawRayCamer.isAiming; Aiming(false) reverses all four. Update then shows the crosshair image
 * whenever crosshair is set.
 */
using UnityEngine;
using UnityStandardAssets.Cameras;

public class CrosshairScript : MonoBehaviour
{
  public bool crosshair = false;
    public GameObject playerPoint;
    public UnityEngine.UI.Image crosshairImage;
    public DrawRayCamer rayscript;
    public GameObject objectCam;
    public Vector3 cameraPreviousPos;
    public GameObject TouchPad;
    public GameObject touchPady;
    GameTutorial gameTutorial;
    // Use this for initialization

    void Start()
    {
        // The image stays hidden until Aiming(true) sets crosshair and the next Update shows it.
        crosshairImage.enabled = false;
        rayscript = FindObjectOfType<DrawRayCamer>();
        TouchPad.SetActive(false);
    }
   
    // Update is called once per frame
    void Update()
    {
        // Aiming uses gameTutorial, so an Update must have run at least once before Aiming is
        // called.
        gameTutorial = FindObjectOfType<GameTutorial>();

        if (crosshair == true)
        {
            crosshairImage.enabled = true;
        }
        else
        {
            crosshairImage.enabled = false;
        }
    }
    public void Aiming(bool value)
    {
        gameTutorial.UserTutorial[1].GetComponent<Animator>().enabled = false;
        if (value==true)
        {
            objectCam.GetComponent<AutoCam>().enabled = false;
            rayscript.camera1.GetComponent<Camera>().enabled = true;
            crosshair = true;
            rayscript.isAiming = true;
        }
        else
        {
            crosshair = false;
            rayscript.isAiming = false;
            rayscript.camera1.GetComponent<Camera>().enabled = false;
            objectCam.GetComponent<AutoCam>().enabled = true;
        }

    }
}
