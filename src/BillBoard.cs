using UnityEngine;

/// <summary>
/// Copies the main camera's rotation so the object always lies parallel to the view. Camera.main
/// must exist.
/// </summary>
public class BillBoard : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.rotation = Camera.main.transform.rotation;
    }
}
