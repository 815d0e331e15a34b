/*
 * Shows and stores the music and sound toggles, using the PlayerPrefs keys "Music" and "Sound",
 * where 1 means off and 2 means on. Start restores the On and Off icons from those keys.
 * MusicMethod and SoundMethod save a choice, swap the icons and mute or unmute SounController's
 * background or gameplay source.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingUI : MonoBehaviour {
	public GameObject SoundOn, SoundOff, MusicOn, MusicOff; 
	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so on the first run neither branch matches and the
		// icons keep their scene state.
		if (PlayerPrefs.GetInt ("Music") == 1) {
			MusicOn.SetActive (false);
			MusicOff.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Music") == 2) {
			MusicOn.SetActive (true);
			MusicOff.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			SoundOn.SetActive (false);
			SoundOff.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Sound") == 2) {
			SoundOn.SetActive (true);
			SoundOff.SetActive (false);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}


	public void MusicMethod(int id)
	{
		// Only ids 1 (mute) and 2 (unmute) do anything, and the preference is saved even when no
		// SounController exists yet.
		if(id==1)
		{
			PlayerPrefs.SetInt ("Music", 1);
			MusicOn.SetActive (false);
			MusicOff.SetActive (true);
			if (SounController.Instance != null)
			{
				SounController.Instance.background.mute = true;
			}
		}
		if(id==2)
		{
			PlayerPrefs.SetInt ("Music", 2);
			MusicOn.SetActive (true);
			MusicOff.SetActive (false);
			if (SounController.Instance != null) 
			{
				SounController.Instance.background.mute = false;
			}
		}

	}
	public void SoundMethod(int id)
	{
		if(id==1)
		{
			PlayerPrefs.SetInt ("Sound", 1);
			SoundOn.SetActive (false);
			SoundOff.SetActive (true);
			if (SounController.Instance != null)
			{
				SounController.Instance.gameplay.mute = true;
			}
		}
		if(id==2)
		{
			PlayerPrefs.SetInt ("Sound", 2);
			if (SounController.Instance != null) 
			{
				SounController.Instance.gameplay.mute = false;
			}
			SoundOn.SetActive (true);
			SoundOff.SetActive (false);
		}
	}

}
