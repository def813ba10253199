/*
 * Puts this object's renderer on the Background sorting layer when it wakes.
 */
using UnityEngine;

public class TestSciptBGLayer : MonoBehaviour {
	void Awake ()
	{
		renderer.sortingLayerID = -1;
		renderer.sortingLayerName = "Background";
	}
}
