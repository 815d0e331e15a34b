/*
 * Switches between a follow camera and an aiming camera that has an on-screen crosshair and touch
 * pad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class AimCrossHair : MonoBehaviour {
	public bool crosshair;
	public Image crosshairImage;
	public DrawRayFromCam rayscript;
	public GameObject playerPoint;
	public GameObject objectCam;
	public Vector3 cameraPreviousPos;
	public GameObject TouchPad;
	// Use this for initialization
	void Start () {
		crosshairImage.enabled = false;
		// Found at start, replacing any value set in the inspector; Aiming needs it to toggle the
		// ray camera.
		rayscript=FindObjectOfType(typeof(DrawRayFromCam)) as DrawRayFromCam;
		TouchPad.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
		// The image follows the crosshair flag every frame, so setting the flag alone is enough to
		// show or hide it.
		if (crosshair) {
			crosshairImage.enabled = true;
		} else {

			crosshairImage.enabled = false;
		}
	}
	public void Aiming(bool value)
	{
		if (value)
		{
			// Entering aim turns off the follow camera before enabling the ray camera; leaving aim
			// undoes these steps in reverse order.
			objectCam.GetComponent<UnityStandardAssets.Cameras.AutoCam> ().enabled = false;
			rayscript.camera1.GetComponent<Camera>().enabled=true;
			TouchPad.SetActive(true);
			crosshair = true;
			rayscript.isAiming = true;
		} else {
			crosshair = false;
			rayscript.isAiming = false;
			TouchPad.SetActive(false);
			rayscript.camera1.GetComponent<Camera>().enabled=false;
			objectCam.GetComponent<UnityStandardAssets.Cameras.AutoCam> ().enabled = true;
		}
	}
}
