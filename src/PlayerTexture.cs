/*
 * Shows the current top scorer's profile picture in a RawImage, refreshed every frame.
 */
using UnityEngine;

public class PlayerTexture : MonoBehaviour
{
    UnityEngine.UI.RawImage Image;

    void Start()
    {
        Image = GetComponent<UnityEngine.UI.RawImage>();
    }

    void Update()
    {
        Image.texture = FacebookManager.Instance.TopScorer.ProfileImage;
    }
}
