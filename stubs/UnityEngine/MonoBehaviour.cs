// Stand-in for Unity 4's UnityEngine.MonoBehaviour: the base of the scripts, with coroutines and
// the calls by name that the engine makes on it.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Step (new Engine.Routine (this, routine));
		}

		public void StartCoroutine (string methodName, object value = null)
		{
			Call (methodName, value);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		// Calls a method by name as the engine does, with the value where it takes one; a method
		// that returns IEnumerator runs as a coroutine.
		internal void Call (string methodName, object value)
		{
			foreach (MethodInfo method in GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				int count = method.GetParameters ().Length;
				if (method.Name != methodName || count > 1)
					continue;
				object result = method.Invoke (this, count == 1 ? new object[] { value } : null);
				if (result is IEnumerator)
					StartCoroutine ((IEnumerator)result);
				return;
			}
		}
	}
}
