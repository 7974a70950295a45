// Stand-in for Unity's modules (time, input, application, PlayerPrefs, physics, audio, the old
// GUI components, camera, UnityEngine.UI). Not Unity: only the members that the game's scripts and
// the other stand-ins call. A screen and a speaker become lines of text: `sound: CLIP`,
// `open URL`, `quit`.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float time { get { return (float)Runtime.now; } }
	}

	public enum KeyCode { B, F, R, Escape, Mouse0, Mouse1 }

	public static class Input {
		/// <summary>Host hook: the keys held down during the next frames.</summary>
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		static readonly HashSet<KeyCode> before = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return held.Contains (key) && !before.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return !held.Contains (key) && before.Contains (key); }
		public static bool GetMouseButton (int button) { return GetKey (KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown (int button) { return GetKeyDown (KeyCode.Mouse0 + button); }

		internal static void EndFrame () {
			before.Clear ();
			before.UnionWith (held);
		}
	}

	public static class Application {
		public static int loadedLevel;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index) {
			Runtime.pendingLevel = index;
		}

		public static void Quit () {
			Debug.Log ("quit");
			Runtime.quit = true;
		}

		public static void OpenURL (string url) {
			Debug.Log ("open " + url);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void DrawLine (Vector3 start, Vector3 end, Color color) {
		}
	}

	/// <summary>Int keys kept in a file under the user's home folder, as on a device.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> keys = new Dictionary<string, int> ();

		static string FilePath {
			get { return Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile, Environment.SpecialFolderOption.DoNotVerify), ".config", "unity3d", "prefs"); }
		}

		internal static void Load () {
			keys = new Dictionary<string, int> ();
			if (File.Exists (FilePath))
				foreach (string line in File.ReadAllLines (FilePath)) {
					string[] kv = line.Split ('=');
					keys [kv [0]] = int.Parse (kv [1]);
				}
		}

		public static bool HasKey (string key) {
			return keys.ContainsKey (key);
		}

		public static int GetInt (string key) {
			int value;
			keys.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			if (HasKey (key) && keys [key] == value)
				return;
			keys [key] = value;
			Directory.CreateDirectory (Path.GetDirectoryName (FilePath));
			File.WriteAllLines (FilePath, keys.Select (k => k.Key + "=" + k.Value));
		}
	}

	public static class Physics {
		static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)> ();

		public static void IgnoreLayerCollision (int layer1, int layer2) {
			ignored.Add ((Math.Min (layer1, layer2), Math.Max (layer1, layer2)));
		}

		internal static bool Ignored (int layer1, int layer2) {
			return ignored.Contains ((Math.Min (layer1, layer2), Math.Max (layer1, layer2)));
		}

		/// <summary>The nearest box that the ray enters, passing over boxes that hold its start.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask = -1) {
			hitInfo = new RaycastHit ();
			Vector3 d = direction.normalized;
			foreach (Collider c in Runtime.Colliders ()) {
				if ((layerMask & (1 << c.gameObject.layer)) == 0)
					continue;
				Vector3 p = c.transform.position, h = c.transform.localScale * 0.5f;
				float near = 0f, far = maxDistance;
				bool inside = true;
				for (int i = 0; i < 3; i++) {
					float o = origin [i] - p [i], half = Math.Abs (h [i]);
					inside &= Math.Abs (o) <= half;
					if (d [i] == 0f) {
						if (Math.Abs (o) > half)
							far = -1f;
					} else {
						float t1 = (-half - o) / d [i], t2 = (half - o) / d [i];
						near = Math.Max (near, Math.Min (t1, t2));
						far = Math.Min (far, Math.Max (t1, t2));
					}
				}
				if (inside || near > far || (hitInfo.collider != null && near >= hitInfo.distance))
					continue;
				hitInfo = new RaycastHit { collider = c, point = origin + d * near, distance = near };
			}
			return hitInfo.collider != null;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	/// <summary>An axis-aligned box of size transform.localScale around transform.position.</summary>
	public class Collider : Behaviour {
		public bool isTrigger;

		internal bool Overlaps (Collider other) {
			for (int i = 0; i < 3; i++)
				if (Math.Abs (transform.position [i] - other.transform.position [i]) * 2f >= Math.Abs (transform.localScale [i]) + Math.Abs (other.transform.localScale [i]))
					return false;
			return true;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	/// <summary>useGravity is a flag only: nothing falls.</summary>
	public class Rigidbody : Component {
		public bool useGravity;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float pitch = 1f;

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			PlayClipAtPoint (clip, transform.position);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			if (!AudioListener.pause)
				Debug.Log ("sound: " + clip);
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class Texture2D : Object {
	}

	public class Sprite : Object {
	}

	public class Material {
		public Color color = Color.white;
	}

	public class GUITexture : Behaviour {
		public Texture2D texture;
		public Color color = Color.white;
	}

	public class GUIText : Behaviour {
		public string text;
		public Material material = new Material ();
	}

	public class Camera : Behaviour {
		/// <summary>The camera on the first active object tagged MainCamera.</summary>
		public static Camera main {
			get {
				GameObject go = GameObject.FindWithTag ("MainCamera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) {
		}
	}

	public class HideInInspector : Attribute {
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}

namespace UnityEngine.UI
{
	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Slider : Behaviour {
		public float minValue, maxValue = 1f;
		float current;

		public float value {
			get { return current; }
			set { current = Mathf.Clamp (value, minValue, maxValue); }
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>Only so that the namespace, which MainMenuScript names, exists.</summary>
	public interface ISocialPlatform {
	}
}
