// Stand-in for Unity 4's UnityEngine.GameObject: components, activity, tags, lookups, messages
// and the old component shortcuts.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component> ();
		bool isActive = true;

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get { return GetComponent<Transform> (); } }

		public bool activeSelf { get { return isActive; } }

		public bool activeInHierarchy {
			get { return isActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active {
			get { return isActive; }
			set { isActive = value; }
		}

		/// <summary>
		/// SetActive only sets the flag in this stub; in Unity it also calls OnEnable or OnDisable
		/// on the object's scripts.
		/// </summary>
		public void SetActive (bool value)
		{
			isActive = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour)
				Engine.added.Add ((MonoBehaviour)(Component)component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (c => c is T);
		}

		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}

		// Active objects only; "parent/child" names a child by its parents.
		public static GameObject Find (string name)
		{
			string[] path = name.Split ('/');
			foreach (GameObject go in Engine.objects) {
				Transform t = go.transform;
				int i = path.Length - 1;
				while (i >= 0 && t != null && t.name == path [i]) {
					t = t.parent;
					i--;
				}
				if (i < 0 && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		public static GameObject FindWithTag (string tag)
		{
			GameObject[] found = FindGameObjectsWithTag (tag);
			return found.Length > 0 ? found [0] : null;
		}

		/// <summary>
		/// A tag not defined in the project gives an empty array here, and null from FindWithTag;
		/// Unity throws instead.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}

		// Calls the named method on every MonoBehaviour here, with the value where it takes one.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Call (methodName, value);
		}

		public void SendMessageUpwards (string methodName, object value = null)
		{
			for (Transform t = transform; t != null; t = t.parent)
				t.gameObject.SendMessage (methodName, value);
		}

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Animation animation { get { return GetComponent<Animation> (); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public Camera camera { get { return GetComponent<Camera> (); } }

		internal override void DestroyNow ()
		{
			base.DestroyNow ();
			Engine.objects.Remove (this);
			foreach (GameObject child in Engine.objects.ToArray ())
				if (child.transform.parent == transform)
					child.DestroyNow ();
			foreach (Component c in components)
				c.destroyed = true;
		}
	}
}
