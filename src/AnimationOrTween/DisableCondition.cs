namespace AnimationOrTween
{
	/// <summary>
	/// Whether the object will be disabled after the tween animation is done.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Disable the game object after it tweens to its first value (played in reverse).
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Don't disable the game object. It's recommended you use this option with an Animation.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable the game object after it tweens to its final value (played forward).
		/// </summary>

		DisableAfterForward = 1,
	}
}
