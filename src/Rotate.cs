using UnityEngine;

public class Rotate : MonoBehaviour
{
    public float rotationsPerSecond = 0.1f;

    // Update is called once per frame
    void Update()
    {
        // Degrees per frame = rotationsPerSecond × 360 × deltaTime; 0.1 rotations/s gives 36° per
        // second around world up.
        transform.eulerAngles += Time.deltaTime * Vector3.up * rotationsPerSecond * 360f;
    }
}
