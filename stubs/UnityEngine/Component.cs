// Stand-in for Unity 4's UnityEngine.Component and Behaviour: the parts a GameObject is made of,
// with the lookups, messages and shortcuts the scripts call through them.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (string type)
		{
			return gameObject.GetComponent (type);
		}

		public void SendMessage (string methodName, object value = null)
		{
			gameObject.SendMessage (methodName, value);
		}

		public void SendMessageUpwards (string methodName, object value = null)
		{
			gameObject.SendMessageUpwards (methodName, value);
		}

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Animation animation { get { return GetComponent<Animation> (); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public Collider collider { get { return GetComponent<Collider> (); } }

		internal override void DestroyNow ()
		{
			base.DestroyNow ();
			gameObject.components.Remove (this);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field, so changing it runs no code in this stub; in Unity, switching a script's
		/// enabled calls its OnEnable or OnDisable.
		/// </summary>
		public bool enabled = true;
	}
}
