// Stand-in for Unity's built-in components and assets (Camera, Animator, AudioSource, Material,
// Shader, clips, avatars) and UnityEngine.UI (Image, Button, Text): they keep what the scripts
// set on them and draw or play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects.ToArray())
				{
					Camera c = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && go.activeInHierarchy && c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public Ray ViewportPointToRay(Vector3 position) { return new Ray(transform.position, transform.forward); }
	}

	public class Avatar : Object { }

	public class RuntimeAnimatorController : Object { }

	public class Animator : Behaviour
	{
		public Avatar avatar;
		public RuntimeAnimatorController runtimeAnimatorController;
		public readonly List<string> triggers = new List<string>();
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetTrigger(string name) { triggers.Add(name); }
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public readonly List<AudioClip> played = new List<AudioClip>();
		public void Play() { played.Add(clip); }
		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public class Material : Object
	{
		public readonly Dictionary<string, Vector3> vectors = new Dictionary<string, Vector3>();
		public void SetVector(string name, Vector3 value) { vectors[name] = value; }
	}

	public static class Shader
	{
		public static readonly HashSet<string> keywords = new HashSet<string>();
		public static void EnableKeyword(string keyword) { keywords.Add(keyword); }
		public static void DisableKeyword(string keyword) { keywords.Remove(keyword); }
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public float fillAmount = 1f;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}
}
