using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// What each test needs of the host: an empty scene, frames of game time and a click.
public class Scene
{
	public Scene ()
	{
		Engine.Reset ();
	}

	public static void Frames (int count, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame (seconds);
	}

	// The mouse pressed on the object, for the script's own raycast.
	public static void Click (GameObject button)
	{
		Input.mousePosition = button.transform.position;
		Input.PressMouse ();
		Engine.Frame (0.1f);
	}

	public static void Load (int level)
	{
		Application.LoadLevel (level);
		Engine.Frame (0);
	}
}
