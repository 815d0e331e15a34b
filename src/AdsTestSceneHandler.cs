using UnityEngine;

public class AdsTestSceneHandler : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
    /// <summary>
    /// Leaves the ad test screen for the scene named "MainMenu".
    /// </summary>
    public void BackButtonPressed()
    {
      PELSALIAApplication.LoadLevel("MainMenu");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
