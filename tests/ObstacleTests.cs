using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ObstacleTests : Scene {
	[Fact]
	public void SwingsTurnAtTheirCounts () {
		var swing = Make ("swing").AddComponent<AnimatioScript> ().transform;
		var swing22 = Make ("swing22").AddComponent<AnimatioScript22> ().transform;
		var angles = new List<float> ();
		var angles22 = new List<float> ();
		for (int frame = 0; frame < 600; frame++) {
			Engine.Step (0.02f);
			angles.Add (swing.eulerAngles.z);
			angles22.Add (swing22.eulerAngles.z);
		}
		// The count turns back on reaching 280 (230) within the same frame, so the lowest count held is 279 (229).
		Assert.Equal (-0.3f * 279, angles.Min (), 2);
		Assert.Equal (-0.3f * 229, angles22.Min (), 2);
		Assert.Equal (-0.3f * 12, angles.Skip (300).Max (), 2);
		Assert.Equal (-0.3f * 12, angles22.Skip (300).Max (), 2);
	}
}
