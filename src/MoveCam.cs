using UnityEngine;

/// <summary>
/// This holds only a player reference; Start and Update do nothing.
/// </summary>
public class MoveCam : MonoBehaviour
{
    public GameObject player;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
