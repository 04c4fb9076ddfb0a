/*
 * Checks that the splash screen keeps level 0 loaded for 19 frames and loads level 1 on the 20th.
 */
using UnityEngine;
using Xunit;

public class SplashTests : Scene
{
	[Fact]
	public void SplashLoadsMainAfterTwoSeconds ()
	{
		Engine.levels = new[] { "splash", "main" };
		new GameObject ("splash").AddComponent<UISplashScreen> ();
		Engine.Frame (0);
		Frames (19);
		Assert.Equal (0, Application.loadedLevel);
		Frames (1);
		Assert.Equal (1, Application.loadedLevel);
	}
}
