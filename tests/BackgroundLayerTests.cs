/*
 * Checks that TestSciptBGLayer, once its object is activated, sets the renderer's sorting layer
 * name to Background and leaves its ID at -1.
 */
using UnityEngine;

/// <summary>TestSciptBGLayer.</summary>
public class BackgroundLayerTests : SceneTest
{
	[Fact]
	public void TheRendererMovesToTheBackgroundLayerOnAwake()
	{
		GameObject background = HopScene.Create("Background");
		Renderer renderer = background.AddComponent<Renderer>();
		background.AddComponent<TestSciptBGLayer>();
		background.SetActive(true);
		Assert.Equal(("Background", -1), (renderer.sortingLayerName, renderer.sortingLayerID));
	}
}
