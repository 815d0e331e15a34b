using UnityEngine;

public class GroundCHeck : MonoBehaviour
{
}
