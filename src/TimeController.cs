using UnityEngine;

/// <summary>
/// The round's shared state, read by the steering wheel and set by the dialogues.
/// </summary>
public class TimeController : MonoBehaviour {

	public static bool isGamePaused;
	public static bool isTimeOver;
}
