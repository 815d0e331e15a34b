/*
 * Switches the tutorial's indicator objects (UserTutorial) and text objects (UserTutorialText),
 * both indexed by step. Start shows text 0 when the joystick is active on level 1. PunchAnimation
 * waits two seconds, then KikButton replaces step 3 with step 4. KickAnimation waits three
 * seconds, then AimTutorial shows indicator 2. UserTutorialMethod1 hides all text and every
 * indicator except index 0.
 */
using UnityEngine;

public class GameTutorial : MonoBehaviour
{
    public GameObject[] UserTutorial;
    public GameObject[] UserTutorialText;
    public bool taskCompleted;
    public GameObject player;
    GameSceneController gsc;

    

    // Use this for initialization
    void Start()
    {
        gsc = FindObjectOfType<GameSceneController>();
        // CurrentLevel-1 == 0 holds only when CurrentLevel is 1.
        if (gsc.JoystickActive && GameController.Instance.CurrentLevel-1 == 0)
        {
            UserTutorialText[0].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // When the player's character reports JoyeStickClick, both joystick hint animations stop.
        if(player.GetComponent<UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter>().JoyeStickClick==true)
        {
            gsc.joystickout.GetComponent<Animator>().enabled = false;
            gsc.joyestickIn.GetComponent<Animator>().enabled = false;
            
        }
       
    }

    public void UserTutorialMethod()
    {
        for (int i = 0; i < UserTutorial.Length; i++)
        {
            UserTutorial[i].SetActive(true);
        }
        CancelInvoke("UserTutorialMethod");
    }

    
    public void PunchAnimation()
    {
        player.GetComponent<Animator>().SetTrigger("punch");
        UserTutorial[3].GetComponent<Animator>().enabled = false;
        Invoke("KikButton", 2f);
    }
    public void KickAnimation()
    {
        player.GetComponent<Animator>().SetTrigger("fkick");
        UserTutorial[4].GetComponent<Animator>().enabled = false;
        UserTutorial[4].SetActive(false);
        UserTutorialText[4].SetActive(false);
        Invoke("AimTutorial", 3f);
    }
    void KikButton()
    {
        UserTutorial[3].SetActive(false);
        UserTutorialText[3].SetActive(false);
        UserTutorial[4].SetActive(true);
        UserTutorialText[4].SetActive(true);
        UserTutorial[1].SetActive(false);
        UserTutorial[2].SetActive(false);
        CancelInvoke("KikButton");
    }
    void AimTutorial()
    {
        UserTutorial[2].SetActive(true);
        CancelInvoke("AimTutorial");
    }
    public void UserTutorialMethod1()
    {
        // UserTutorialText needs at least as many entries as UserTutorial, since both are indexed
        // by the same i.
        for (int i = 0; i < UserTutorial.Length; i++)
        {
            // Indicator 0 stays active, but text 0 is still hidden on the line below.
            if (i > 0)
            {
                UserTutorial[i].SetActive(false);
                print(i);
            }
            UserTutorialText[i].SetActive(false);
        }
    }
    public void tutorialFly()
    {

    }
}
