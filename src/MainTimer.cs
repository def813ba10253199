/*
 * Each frame, shows PlayerController.MainTimer in green on this object's Text as whole seconds,
 * truncated toward zero by the int cast.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainTimer : MonoBehaviour
{
	private Text TimerText;

	private PlayerController GameController;

	private void Start()
	{
		TimerText = GetComponent<Text>();
		TimerText.color = Color.green;
		GameController = GameObject.FindGameObjectWithTag(Tags.GameController).GetComponent<PlayerController>();
	}

	private void Update()
	{
		if (GameController)
		{
			int seconds = (int)GameController.MainTimer;
			TimerText.text = seconds.ToString();
		}
	}
}
