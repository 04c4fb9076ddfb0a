// The host's side of the engine stand-in: what Unity's player loop and scene loading do, for the
// example and the tests. Frame runs one frame; Reset empties the scene; levels is the build order;
// Fill wires a script's unset fields as a scene would.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static string[] levels = new string[0];
		internal static double time;
		internal static int pendingLevel = -1;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<MonoBehaviour> added = new List<MonoBehaviour> ();
		internal static List<Routine> routines = new List<Routine> ();
		internal static List<Due> destroys = new List<Due> ();

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;

			public Routine (MonoBehaviour owner, IEnumerator body)
			{
				this.owner = owner;
				this.body = body;
			}
		}

		internal class Due
		{
			public Object target;
			public double at;

			public Due (Object target, double at)
			{
				this.target = target;
				this.at = at;
			}
		}

		// Runs a coroutine to its next yield; WaitForSeconds counts game time.
		internal static void Step (Routine routine)
		{
			routines.Remove (routine);
			if (!routine.body.MoveNext ())
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = time + (wait == null ? 0 : wait.seconds) - 0.00001;
			routines.Add (routine);
		}

		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in added.ToArray ()) {
				if (b.destroyed)
					added.Remove (b);
				else if (b.gameObject.activeInHierarchy) {
					added.Remove (b);
					b.awoken = true;
					b.Call ("Awake", null);
					b.Call ("Main", null);
				}
			}
			foreach (MonoBehaviour b in Running ()) {
				if (!b.started && Runs (b)) {
					b.started = true;
					b.Call ("Start", null);
				}
			}
			Send ("Update");
			foreach (Routine r in routines.ToArray ()) {
				if (!r.owner || !r.owner.gameObject.activeInHierarchy)
					routines.Remove (r);
				else if (time >= r.resumeAt && routines.Contains (r))
					Step (r);
			}
			Send ("LateUpdate");
			Send ("OnGUI");
			foreach (Due d in destroys.ToArray ()) {
				if (time >= d.at - 0.00001) {
					destroys.Remove (d);
					d.target.DestroyNow ();
				}
			}
			Input.EndFrame ();
			if (pendingLevel >= 0) {
				foreach (GameObject go in objects.ToArray ())
					if (go.transform.parent == null && !go.kept)
						go.DestroyNow ();
				Application.loadedLevel = pendingLevel;
				pendingLevel = -1;
			}
		}

		static List<MonoBehaviour> Running ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is MonoBehaviour && ((MonoBehaviour)c).awoken)
						list.Add ((MonoBehaviour)c);
			return list;
		}

		static bool Runs (MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Send (string message)
		{
			foreach (MonoBehaviour b in Running ())
				if (b.started && Runs (b))
					b.Call (message, null);
		}

		// An empty scene at level 0, as a new run of the game starts.
		public static void Reset ()
		{
			foreach (GameObject go in objects.ToArray ())
				go.DestroyNow ();
			added.Clear ();
			routines.Clear ();
			destroys.Clear ();
			PlayerPrefs.ints.Clear ();
			Input.axes.Clear ();
			Input.touches.Clear ();
			Input.mouseHeld = false;
			Input.mousePosition = Vector3.zero;
			Input.EndFrame ();
			Application.loadedLevel = 0;
			Application.platform = RuntimePlatform.WindowsEditor;
			Screen.width = 800;
			Screen.height = 480;
			Time.timeScale = 1;
			time = 0;
			pendingLevel = -1;
			levels = new string[0];
		}

		// Gives the script's unset GameObject and TextMesh fields fresh objects named after them,
		// and its unset arrays no entries, as a scene that wires them would.
		public static T Fill<T> (T script) where T : MonoBehaviour
		{
			foreach (FieldInfo field in script.GetType ().GetFields ()) {
				if (field.GetValue (script) != null || field.IsStatic)
					continue;
				if (field.FieldType == typeof(GameObject))
					field.SetValue (script, new GameObject (field.Name));
				else if (field.FieldType == typeof(TextMesh))
					field.SetValue (script, new GameObject (field.Name).AddComponent<TextMesh> ());
				else if (field.FieldType.IsArray)
					field.SetValue (script, System.Array.CreateInstance (field.FieldType.GetElementType (), 0));
			}
			return script;
		}
	}
}
