namespace AnimationOrTween
{
	/// <summary>
	/// Options for what happens when the specified game object is disabled and you want to start a tween.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// The tween will not continue if the game object happens to be inactive.
		/// </summary>

		DoNothing,

		/// <summary>
		/// Force-activate the object before starting the tween.
		/// </summary>

		EnableThenPlay,

		/// <summary>
		/// Play the tween even while the object is disabled. Note that the game object will still remain inactive.
		/// </summary>

		IgnoreDisabledState,
	}
}
