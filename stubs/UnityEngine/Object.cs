// Stand-in for Unity 4's UnityEngine.Object, the base of what the engine holds: a name, and
// destruction as Unity does it. A destroyed or missing object tests false.
namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		internal bool kept;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		// At the end of the frame.
		public static void Destroy (Object obj)
		{
			Destroy (obj, 0f);
		}

		// After t seconds of game time.
		public static void Destroy (Object obj, float t)
		{
			Engine.destroys.Add (new Engine.Due (obj, Engine.time + t));
		}

		public static void DontDestroyOnLoad (Object obj)
		{
			obj.kept = true;
		}

		internal virtual void DestroyNow ()
		{
			destroyed = true;
		}
	}
}
