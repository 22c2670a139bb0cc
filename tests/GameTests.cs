using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	[Fact]
	public void FrameRateUnlockerSetsDefaultFrameRate ()
	{
		new GameObject ("fps").AddComponent<FrameRateUnlocker> ();
		Engine.Step ();
		Assert.Equal (-1, Application.targetFrameRate);
	}
}
