/*
 * Completes the tutorial's movement step. When an object tagged Dummy collides with this one, it
 * hides the dummy and removes its minimap item. It then sets taskCompleted, disables the joystick
 * images and swaps text 0 for step 3's indicator and text.
 */
using UnityEngine;

public class TutorialDestination : MonoBehaviour
{
    GameTutorial gameTutorial;
    GameSceneController gsc;
    // Use this for initialization
    void Start()
    {
        gsc = FindObjectOfType<GameSceneController>();
    }

    // Update is called once per frame
    void Update()
    {
        // OnCollisionEnter uses this reference, so it must be found before a collision happens.
        gameTutorial = FindObjectOfType<GameTutorial>();
    }
    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "Dummy")
        {
            coll.gameObject.SetActive(false);
            coll.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            gameTutorial.taskCompleted = true;
            gsc.joyestickIn.enabled = false;
            gsc.joystickout.enabled = false;
            gameTutorial.UserTutorialText[0].SetActive(false);
            gameTutorial.UserTutorial[3].SetActive(true);
            gameTutorial.UserTutorialText[3].SetActive(true);
        }
    }
}
