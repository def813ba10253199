/*
 * Checks how the scene's nests move across played frames. Moving nests change position while
 * static ones keep theirs, a frozen nest or a run whose main timer is zero stops moving, and each
 * kind of nest keeps to its own path inside the screen edge.
 */
using UnityEngine;

/// <summary>Nest movements.</summary>
public class MovementTests : SceneTest
{
	private static Vector3[] Positions(HopScene scene)
	{
		return scene.Nests.Select(x => x.transform.position).ToArray();
	}

	[Fact]
	public void NestsMoveDuringPlayButNotWhileFrozenOrOnceTheRunIsOver()
	{
		HopScene scene = HopScene.Build();
		Play(1);
		Vector3[] before = Positions(scene);
		Play(10);
		Vector3[] after = Positions(scene);
		for (int i = 0; i < before.Length; i++)
		{
			// A nest's position may stay equal only when it is a StaticMovement; every other nest
			// must have moved.
			Assert.Equal(scene.Nests[i] is StaticMovement, before[i].Equals(after[i]));
		}

		// Freezing nest 1 stops that nest alone, while nest 2 keeps moving.
		BaseMovement frozen = scene.Nests[1];
		frozen.StartFreeze();
		Play(10);
		Assert.Equal(after[1], frozen.transform.position);
		Assert.NotEqual(after[2], scene.Nests[2].transform.position);

		// With the main timer at zero, no nest moves at all.
		scene.GameController.MainTimer = 0f;
		before = Positions(scene);
		Play(10);
		Assert.Equal(before, Positions(scene));
	}

	[Fact]
	public void EachNestKeepsToItsPathWithinTheScreen()
	{
		HopScene scene = HopScene.Build();
		// A large main timer keeps the run from ending during the 600 frames below.
		scene.GameController.MainTimer = 1000f;
		Play(1);
		BaseMovement[] nests = scene.Nests.ToArray();
		// The bound is ScreenSize.x less half of ObjectBounds.x, plus 0.05 of tolerance, and nest
		// 1's value is reused for nests 3 and 4.
		float edge = nests[1].ScreenSize.x - nests[1].ObjectBounds.x / 2f + 0.05f;
		float leftmost = 0f, rightmost = 0f;
		for (int frame = 0; frame < 600; frame++)
		{
			Engine.Frame();
			Vector3 horizontal = nests[1].transform.position;
			Assert.Equal(-2f, horizontal.y);
			Assert.InRange(horizontal.x, -edge, edge);
			leftmost = Math.Min(leftmost, horizontal.x);
			rightmost = Math.Max(rightmost, horizontal.x);
			Assert.InRange(nests[2].transform.position.y, -0.05f, 1.05f);
			Assert.InRange(nests[3].transform.position.x, -edge, edge);
			Vector3 sine = nests[4].transform.position;
			// Nest 4's y follows 4 + sin(2x), to three decimal places.
			Assert.Equal(4f + Mathf.Sin(sine.x * 2f), sine.y, 3);
			Assert.InRange(sine.x, -edge, edge);
			CircularMovement circle = (CircularMovement)nests[5];
			// Circle and arc nests stay at their Length from InitialPosition, and the arc's angle
			// stays within half a turn past InitialAngle.
			Assert.Equal(circle.Length, Vector3.Distance(circle.transform.position, circle.InitialPosition), 3);
			ArcMovement arc = (ArcMovement)nests[6];
			Assert.Equal(arc.Length, Vector3.Distance(arc.transform.position, arc.InitialPosition), 3);
			Assert.InRange(arc.CircularAngle, arc.InitialAngle - 0.05f, arc.InitialAngle + Mathf.Deg2Rad * 180f + 0.05f);
		}
		// Nest 1 must come within 0.1 of both edges, so it sweeps the whole width.
		Assert.True(leftmost < -edge + 0.1f && rightmost > edge - 0.1f);

		Vector3[] points = ((SineWaveMovement)nests[4]).GetPosArray(4);
		// The width less 0.1 is split into four steps from -edge + 0.05. For example, with edge 3
		// the step is 1.475 and points[1].x is -1.475.
		float step = (2f * edge - 0.1f) / 4f;
		Assert.Equal(-edge + 0.05f + step, points[1].x, 3);
		Assert.Equal(4f + Mathf.Sin(points[1].x * 2f), points[1].y, 3);
	}
}
