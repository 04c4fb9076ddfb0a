using System;
using System.IO;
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

	// A clickable object: a box collider of 50 x 50 at x, y.
	public static GameObject Button (string name, float x, float y = 100)
	{
		GameObject button = new GameObject (name);
		button.AddComponent<BoxCollider> ();
		button.AddComponent<SpriteRenderer> ();
		button.transform.position = new Vector3 (x, y, 0);
		button.transform.localScale = new Vector3 (50, 50, 1);
		return button;
	}

	public static Camera MainCamera ()
	{
		GameObject camera = new GameObject ("MainCamera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<AudioSource> ();
		return camera.AddComponent<Camera> ();
	}

	public static StringWriter CaptureLog ()
	{
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		return log;
	}

	public static void Load (int level)
	{
		Application.LoadLevel (level);
		Engine.Frame (0);
	}
}
