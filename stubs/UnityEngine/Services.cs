// Stand-in for Unity 4's services: Application, PlayerPrefs (in memory), Time, Input and Screen as
// the host sets them, Resources (blank assets), Debug (to standard output), GUI (draws nothing),
// Physics.Raycast, WaitForSeconds and the attributes the scripts carry.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor,
		WindowsEditor,
		Android,
	}

	public static class Application
	{
		public static int loadedLevel;
		public static RuntimePlatform platform;

		// Loads at the end of the frame; the last call in a frame wins.
		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		public static void LoadLevel (string name)
		{
			int index = Array.IndexOf (Engine.levels, name);
			if (index < 0)
				Debug.Log ("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				LoadLevel (index);
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Escape,
		LeftArrow,
		RightArrow,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host presses keys and mouse buttons for one frame; the rest stays as it sets it.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static List<Touch> touches = new List<Touch> ();
		internal static List<KeyCode> keys = new List<KeyCode> ();
		internal static bool mouseDown, mouseUp;

		public static void PressKey (KeyCode key)
		{
			keys.Add (key);
		}

		// Down and held for one frame; set mouseHeld to hold it longer.
		public static void PressMouse ()
		{
			mouseDown = true;
		}

		public static void ReleaseMouse ()
		{
			mouseHeld = false;
			mouseUp = true;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static float GetAxis (string axisName)
		{
			float value;
			return axes.TryGetValue (axisName, out value) ? value : 0;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return mouseDown;
		}

		public static bool GetMouseButton (int button)
		{
			return mouseDown || mouseHeld;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return mouseUp;
		}

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		internal static void EndFrame ()
		{
			keys.Clear ();
			mouseDown = false;
			mouseUp = false;
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Resources
	{
		// A blank asset named after its path.
		public static T Load<T> (string path) where T : Object, new()
		{
			T asset = new T ();
			asset.name = path;
			return asset;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class GUI
	{
		public static Color color;
		public static int depth;

		public static void DrawTexture (Rect position, Texture image)
		{
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint)
		{
		}
	}

	public static class Physics
	{
		// The nearest active, enabled collider whose box, its position plus or minus half its
		// localScale in x and y, holds the ray's x and y.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (GameObject go in Engine.objects) {
				Collider c = go.GetComponent<Collider> ();
				if (!go.activeInHierarchy || c == null || !c.enabled)
					continue;
				Vector3 p = go.transform.position, size = go.transform.localScale;
				float distance = Mathf.Abs (p.z - ray.origin.z);
				if (Mathf.Abs (ray.origin.x - p.x) <= size.x / 2 && Mathf.Abs (ray.origin.y - p.y) <= size.y / 2 && distance < nearest) {
					nearest = distance;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute (float min, float max)
		{
		}
	}
}
