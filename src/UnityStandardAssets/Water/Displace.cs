/*
 * Switches the water vertex displacement on or off by toggling a pair of global shader keywords,
 * so the setting reaches every shader that reads them.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(WaterBase))]
    public class Displace : MonoBehaviour
    {
        public void Awake()
        {
            // Unity calls OnEnable for enabled components only, so Awake applies the OFF pair
            // itself when the component starts disabled.
            if(enabled)
            {
                OnEnable();
            }
            else
            {
                OnDisable();
            }
        }
        public void OnEnable()
        {
            // Exactly one keyword of the pair is enabled at any time.
            Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
            Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
        }
        public void OnDisable()
        {
            Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
            Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
        }
    }
}
