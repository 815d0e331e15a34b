/*
 * Wins the level the first time the Player collides with this object, then removes its minimap
 * item and hides its first child. collCheck stops later collisions from calling GameWin again.
 */
using UnityEngine;

public class level10Checker : MonoBehaviour
{
    public GameSceneController gsc;
    bool collCheck;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }
    void OnCollisionEnter(Collision coll)
    {
            if (coll.gameObject.tag == "Player" && !collCheck)
            {
                gsc.GameWin();
                GetComponent<bl_MiniMapItem>().DestroyItem(true);
                collCheck = true;
                gameObject.transform.GetChild(0).gameObject.SetActive(false);
            }
    }
}
