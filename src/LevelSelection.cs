/*
 * Drives the main menu's panels by switching the main menu, level list, settings, about and
 * loading panels on and off, and locks each level button beyond the unlocked count reported by
 * GameController. Every click handler plays the button sound first and then changes which panels
 * are visible. The settings and about panels animate in and out through the Animator bool "Menu".
 * Bg is turned on and off by delayed Invoke calls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class LevelSelection : MonoBehaviour 
{
	public GameObject[] ALlLevels;
	public GameObject[] LevelLock;
	public GameObject Loading;
	public GameObject levelSelectionMenu;
	public GameObject MainMenu;
	public GameObject setting;
	public GameObject AboutUS;
	public GameObject Bg;

	// Use this for initialization
	void Start () {
		SounController.Instance.mainSound ();
		Bg.SetActive (false);
	}
	void OnEnable()
	{
		// Every button is locked first, and then the first getUnlockedLevels() entries are
		// unlocked; with 3 unlocked, indices 0, 1 and 2 become clickable. LevelLock is indexed
		// alongside ALlLevels, so both arrays must match in order and length.
		for (int i = 0; i < ALlLevels.Length; i++) {
			ALlLevels [i].GetComponent<Button> ().interactable = false;
			LevelLock [i].gameObject.SetActive (true);
		}
		for(int i=0;i<=GameController.Instance.getUnlockedLevels()-1;i++)
		{
			
			ALlLevels[i].GetComponent<Button>().interactable=true;
			LevelLock[i].gameObject.SetActive(false);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void LevelSelect(int id)
	{
		if (SounController.Instance != null)
		{
			SounController.Instance.ButtonClickSound();
		}
		// The id is stored on GameController before any panel changes. StopAllCoroutines stops
		// only the coroutines started by this component.
		GameController.Instance.CurrentLevel = id;		
		StopAllCoroutines ();
		levelSelectionMenu.SetActive (false);
		MainMenu.SetActive (false);
		Loading.SetActive (true);	
    }
	public void PlayClick()
	{
		if (SounController.Instance != null) {
			SounController.Instance.ButtonClickSound ();
		}
		levelSelectionMenu.SetActive (true);
		MainMenu.SetActive (false);
		setting.SetActive (false);
	}

	public void SettingClick()
	{
		if (SounController.Instance != null)
		{
			SounController.Instance.ButtonClickSound();
		}
		Invoke("DelayForBg1",1f);
		setting.SetActive (true);
		AboutUS.SetActive (false);
		setting.GetComponent<Animator> ().enabled = true;
			setting.GetComponent<Animator>().SetBool ("Menu", false);
			Bg.SetActive (true);
	}
		
	public void AboutUsClick(){

		if (SounController.Instance != null) {
			SounController.Instance.ButtonClickSound ();
		}
		Invoke("DelayForBg1",1f);
		AboutUS.SetActive (true);
		setting.SetActive (false);
		AboutUS.GetComponent<Animator> ().SetBool ("Menu", false);
		Bg.SetActive (true);
	}

	public void backFromLevel()
	{
		if (SounController.Instance != null)
		{
			SounController.Instance.ButtonClickSound();
		}
		levelSelectionMenu.SetActive (false);
		MainMenu.SetActive (true);
	}
	public void BackFromSetting()
	{
		if (SounController.Instance != null)
		{
			SounController.Instance.ButtonClickSound();
		}
		setting.SetActive (false);
	}
	public void FbClick()
	{
		if (SounController.Instance != null)
		{
			SounController.Instance.ButtonClickSound();
		}
	}
	public void TwitterClick()
	{
		if (SounController.Instance != null)
		{
			SounController.Instance.ButtonClickSound();
		}
	}

	public void SettingBack()
	{
		// Setting "Menu" to true plays the closing animation, and Bg is hidden 2 seconds later so
		// it stays up while the panel animates out.
		setting.GetComponent<Animator>().SetBool("Menu",true);
		SounController.Instance.ButtonClickSound ();
		Invoke ("DelayForBg", 2f);
	}
	public void AboutUSBack()
	{
		AboutUS.GetComponent<Animator>().SetBool("Menu",true);
		SounController.Instance.ButtonClickSound ();
		Invoke ("DelayForBg", 2f);
	}
	void DelayForBg()
	{
		Bg.SetActive (false);
		// Cancelling inside the invoked method drops any other pending DelayForBg calls, so
		// several quick back clicks hide Bg only once.
		CancelInvoke ("DelayForBg");
	}
	void DelayForBg1()
	{
		Bg.SetActive (true);
		CancelInvoke ("DelayForBg1");
	}
}
