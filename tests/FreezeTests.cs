/// <summary>Tap to freeze a nest.</summary>
public class FreezeTests : SceneTest
{
	[Fact]
	public void TapsFreezeReleaseAndMoveTheFreezeAndDisablingEndsIt()
	{
		HopScene scene = HopScene.Build();
		BaseMovement first = scene.Nests[0];
		BaseMovement second = scene.Nests[1];
		Play(1);

		Tap(first.gameObject);
		Assert.True(first.IsNestFrozen());
		Assert.Same(first.gameObject, scene.GameController.FreezeNest);
		Assert.Equal("FrozenMaterial", first.MeshRenderer.material.name);

		Tap(first.gameObject);
		Assert.False(first.IsNestFrozen());
		Assert.Null(scene.GameController.FreezeNest);
		Assert.Equal("NestMaterial", first.MeshRenderer.material.name);

		Tap(first.gameObject);
		// Tapping another nest moves the freeze: the first thaws, and only one nest stays frozen.
		Tap(second.gameObject);
		Assert.False(first.IsNestFrozen());
		Assert.True(second.IsNestFrozen());
		Assert.Same(second.gameObject, scene.GameController.FreezeNest);

		second.gameObject.SetActive(false);
		Assert.False(second.IsNestFrozen());
		Assert.Null(scene.GameController.FreezeNest);
	}

	[Fact]
	public void AFrozenNestThawsAfterFreezeMax()
	{
		HopScene scene = HopScene.Build();
		BaseMovement nest = scene.Nests[1];
		Play(1);
		Tap(nest.gameObject);
		// 240 frames of 0.02 s make 4.8 s. The nest is still frozen then and has thawed within 10
		// more frames.
		Play(240);
		Assert.True(nest.IsNestFrozen());
		Play(10);
		Assert.False(nest.IsNestFrozen());
		Assert.Null(scene.GameController.FreezeNest);
	}
}
