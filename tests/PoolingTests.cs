/*
 * Checks that the object pooler hands out an inactive object again, reactivating it with its
 * children and growing when none is free. Also checks that the FX pooler hands out effects only at
 * high video quality.
 */
using UnityEngine;

/// <summary>Pooling.</summary>
public class PoolingTests : SceneTest
{
	[Fact]
	public void ObjectPoolerHandsOutInactiveObjectsWithTheirChildrenAndGrows()
	{
		HopScene.Managers();
		Play(1);
		GameObject first = ObjectPooler.Instance.GetPooledObject(EPooledObjectTypes.Object_Nest);
		Assert.True(first.activeInHierarchy);
		first.transform.GetChild(0).gameObject.SetActive(false);
		first.SetActive(false);
		// A deactivated object is handed out again, and the same one comes back.
		Assert.Same(first, ObjectPooler.Instance.GetPooledObject(EPooledObjectTypes.Object_Nest));
		// Its child, switched off before, is active again.
		Assert.True(first.transform.GetChild(0).gameObject.activeSelf);

		GameObject second = ObjectPooler.Instance.GetPooledObject(EPooledObjectTypes.Object_Nest);
		GameObject third = ObjectPooler.Instance.GetPooledObject(EPooledObjectTypes.Object_Nest);
		// Two more requests while the first is active give three distinct active objects.
		Assert.Equal(3, new[] { first, second, third }.Distinct().Count(x => x.activeInHierarchy));

		ObjectPooler.Instance.DisableAll();
		Assert.DoesNotContain(new[] { first, second, third }, x => x.activeSelf);
	}

	[Fact]
	public void FXPoolerPoolsOnlyAtHighQuality()
	{
		HopScene.Managers();
		GameObject effect = FXPooler.Instance.GetPooledObject(EPooledFXTypes.FX_TokenCollect);
		Assert.True(effect.activeInHierarchy);
		GameConfigurationManager.Instance.Options.VideoQuality = VIDEO_QUALITY.QUALITY_LOW;
		// At low quality the FX pooler returns null.
		Assert.Null(FXPooler.Instance.GetPooledObject(EPooledFXTypes.FX_TokenCollect));
		GameConfigurationManager.Instance.SaveOptions();

		Engine.Reset();
		HopScene.Managers();
		GameConfigurationManager.Instance.Options.VideoQuality = VIDEO_QUALITY.QUALITY_HIGH;
		// The saved low quality is loaded when the managers start, and even with high set
		// afterwards the pooler gives null.
		Assert.Null(FXPooler.Instance.GetPooledObject(EPooledFXTypes.FX_PowerCollect));
	}
}
