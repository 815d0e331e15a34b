// Stand-ins for the asset-store and Standard Assets packages: AutoCam (camera rig),
// ThirdPersonCharacter (character), WaterBase (water), ETCJoystick (touch joystick),
// bl_MiniMapItem (minimap marker), and empty placeholders for namespaces imported with nothing used.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
	public class AutoCam : MonoBehaviour { }
}

namespace UnityStandardAssets.Characters.ThirdPerson
{
	public class ThirdPersonCharacter : MonoBehaviour
	{
		public bool levelUp, JoyeStickClick, bodyPick;
	}
}

namespace UnityStandardAssets.Water
{
	public class WaterBase : MonoBehaviour
	{
		public Material sharedMaterial;
	}
}

namespace UnityStandardAssets.CrossPlatformInput
{
	static class Placeholder { }
}

namespace DG.Tweening
{
	static class Placeholder { }
}

namespace TMPro
{
	static class Placeholder { }
}

public class ETCJoystick : MonoBehaviour
{
	public bool isOnDrag;
}

public class bl_MiniMapItem : MonoBehaviour
{
	public void DestroyItem(bool inmediate)
	{
		Destroy(this);
	}
}
