/*
 * While aiming, casts a ray each frame from the centre of camera1's view and records the hit.
 * SpanCube then turns the player toward that point, and four seconds later SetPlayerPos starts a
 * per-frame move of the player to a spot just short of the hit. When the move lands, the hit's tag
 * decides the outcome: on ground the player gets physics back, and on a wall gravity is turned off
 * and the joystick is hidden. When not aiming, Update restores the follow camera and brings the
 * joystick back once after an aim ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrawRayFromCam : MonoBehaviour 
{

	public Camera camera1;
	public Camera camera2;
	public GameObject cube;
	public GameObject player;
	private RaycastHit hit;
	private GameObject clone;
	public Vector3 Hitpos;
	bool playerpos = false;
	public GameObject parentCam;
	public float Speed;
	public bool isAiming = false;
	private AimCrossHair crosshair;
	public GameObject go;
	public GameObject Aim;
	public GameObject fadeImage;
	public GameObject tutComp;
	private GameSceneController gsc;
	public GameObject[] playerHand;
	public Image AimJoyesticOut;
	public Image AimJoyesticIn;
	private bool AimCheck = false;

	void Start()
	{
		crosshair = FindObjectOfType<AimCrossHair>();
		gsc = FindObjectOfType<GameSceneController>();
		AimJoyesticOut.enabled = false;
		AimJoyesticIn.enabled = false;
	}

	void Update()
	{
		if(isAiming)
		{
			AimCheck = true;
			// The inverted mask makes the ray skip layer 8 and test every other layer.
			int layerMask = 1 << 8;
			layerMask = ~layerMask;
			// Casts a ray from the screen to the world
			Ray rays = camera1.ViewportPointToRay( new Vector3( 0.5f, 0.5f, 0f ) );
			//Check to see if this ray hits anything
			if (Physics.Raycast(rays, out hit, 500f, layerMask))
			{  
				Debug.DrawLine(transform.position, hit.point, Color.cyan);
				Hitpos = hit.point;
			}

		}else
		{
			camera1.GetComponent<Camera>().enabled = false;
			parentCam.GetComponent<UnityStandardAssets.Cameras.AutoCam>().enabled = true;
			camera1.transform.rotation = parentCam.transform.rotation;
			AimJoyesticOut.enabled = false;
			AimJoyesticIn.enabled = false;

			// AimCheck makes the joystick come back only on the first non-aiming frame after
			// aiming.
			if(AimCheck)
			{
				gsc.joyestickIn.enabled = true;
				gsc.joystickout.enabled = true;
				AimCheck = false;
			}

		}



		if(playerpos == true)
		{
			camera1.transform.rotation = Quaternion.identity;
			Speed += Time.deltaTime;
			// The target sits 4 units toward negative z from the hit point. Speed/2 is the step
			// fraction, so once Speed has built up 2 seconds from 0 the fraction reaches 1 and the
			// player lands exactly on the target.
			player.transform.position = Vector3.Lerp(player.transform.position, new Vector3(hit.point.x,hit.point.y,hit.point.z-4), Speed/2);
			SounController.Instance.AirSoundMethod();

			// Equals compares the components exactly, and that match happens once the Lerp
			// fraction is clamped at 1.
			if(player.transform.position.Equals(new Vector3(hit.point.x,hit.point.y,hit.point.z-4)))
			{
				Aim.SetActive(true);
				playerpos = false;
				Speed = 0;
				if(hit.transform.gameObject.tag == "Ground")
				{
					parentCam.transform.rotation = new Quaternion(0,0,0,0);
					camera2.transform.rotation = new Quaternion(0,0,0,0);
					player.transform.rotation = new Quaternion(0,0,0,0);
					print("hit:" + hit.transform.gameObject.tag);
					player.GetComponent<Animator>().SetTrigger("Onground");
					player.GetComponent<Rigidbody>().useGravity = true;
					player.GetComponent<Rigidbody>().isKinematic = false;
					gsc.joyestickIn.enabled = true;
					gsc.joystickout.enabled = true;

					for(int i = 0; i < playerHand.Length; i++)
					{
						playerHand[i].GetComponent<Rigidbody>().useGravity = true;
					}


				}else
				{
					player.GetComponent<Animator>().SetTrigger("OnWall");
					player.GetComponent<Rigidbody>().useGravity = false;
					player.GetComponent<Rigidbody>().isKinematic = true;
					gsc.joyestickIn.enabled = false;
					gsc.joystickout.enabled = false;
					AimCheck = false;
					for(int i = 0; i < playerHand.Length; i++)
					{
						playerHand[i].GetComponent<Rigidbody>().useGravity = false;
					}

				}

			}
			
		}

	}


	public void SpanCube()
	{
		// With nothing under the crosshair there is no point to swing to, so aiming goes on.
		if(hit.transform == null)
		{
			return;
		}
		isAiming = false;
		crosshair.Aiming(false);
		Aim.SetActive(false);
		camera1.GetComponent<Camera>().enabled = false;
		player.transform.LookAt(hit.point);
		// SetPlayerPos runs four seconds later and only sets the flag that Update polls.
		Invoke("SetPlayerPos", 4);
	}

	void SetPlayerPos()
	{
		playerpos = true;
		parentCam.GetComponent<UnityStandardAssets.Cameras.AutoCam>().enabled = true;
		go.SetActive(false);
		CancelInvoke("SetPlayerPos");
	}

	void Fading()
	{
		fadeImage.SetActive(true);
	}
}
