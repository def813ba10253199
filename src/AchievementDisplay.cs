using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The pop-up that shows the title of an unlocked achievement on its Text.
/// </summary>
public class AchievementDisplay : MonoBehaviour
{
	public static AchievementDisplay Instance = null;

	private Text TitleText;

	private void Awake()
	{
		Instance = this;
		TitleText = GetComponent<Text>();
	}

	/// <summary>
	/// Does nothing in a scene without a display.
	/// </summary>
	public static void ShowAchievement(string title)
	{
		if (Instance)
		{
			Instance.TitleText.text = title;
			Instance.TitleText.enabled = true;
		}
	}
}
