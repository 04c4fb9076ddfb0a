namespace AnimationOrTween
{
	/// <summary>
	/// Sometimes you need tweening event callbacks to trigger only if the animation is playing in a specific direction. For example,
	/// when you hover over a button the tween plays in a forward direction, and after ward it plays in a reverse direction. You probably
	/// want your tween finished notification to trigger only when the animation reaches the end, so you would set the notification direction
	/// to be Forward.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The values are signed so that a direction can act as a sign; Toggle is 0 and means
		/// neither direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
