/*
 * Object with a countdown that starts once it first appears inside the main camera's viewport;
 * touching the player adds the remaining time to the player controller. The countdown pauses while
 * the nest is frozen, and reaching zero hides the text and blocks further pickup.
 */
using UnityEngine;

public class TimerPickup : MonoBehaviour {

	public float InitialTimer = 10.0f;
	float Timer;
	
	
	bool PickedUp;
	protected PlayerController GameController;
	public bool ShouldReduceTimer = true;
	protected BaseMovement NestMovement;
	bool TimerStarted;
	
	UnityEngine.UI.Text TimerText;
	
	void OnEnable()
	{
		TimerText = GetComponentInChildren<UnityEngine.UI.Text>();
		GameController = GameObject.FindGameObjectWithTag(Tags.GameController).GetComponent<PlayerController>();
		
		NestMovement = GetComponent<BaseMovement>();
		
		TimerText.enabled = true;
		PickedUp = false;
		
		// Timer is reset on each enable, scaled by the controller's TimerScale, e.g. 10 times 0.5
		// gives 5 seconds.
		Timer = InitialTimer * GameController.TimerScale;
	
	
		TimerStarted = false;
	
	}

	// Use this for initialization
	public virtual void Start () {
		
		TimerText = GetComponentInChildren<UnityEngine.UI.Text>();
		
		GameController = GameObject.FindGameObjectWithTag(Tags.GameController).GetComponent<PlayerController>();
	}
	
	protected void OnPickup()
	{
		if(GameController)
		{
			GameController.AddTime(Timer);
			TimerText.enabled = false;
		}
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		// Nothing ticks while the tutorial or respawn menu is up, or while ShouldReduceTimer is
		// off.
		if(!ShouldReduceTimer || GameManager.GetTutorialEnabled() || GameController.ShowRespawnMenu)
		{
			return;
		}
		
		if(!TimerStarted)
		{
			Vector3 TimerPosition = Camera.main.WorldToViewportPoint(transform.position);
		
			if ( TimerPosition.x > 0.0f && TimerPosition.x  < 1.0f && TimerPosition.y > 0.0f && TimerPosition.y < 1.0f ) 
			{ 
			    TimerStarted = true;
			} 
		}
		else
		
		{
		
		
			if(!NestMovement.IsNestFrozen())
				Timer-= Time.deltaTime;
				
			if(Timer <= 0.0f)
			{
				TimerText.enabled = false;
				PickedUp = true;
			}
			
			// Shows whole seconds truncated toward zero, e.g. 4.7 as 4 and -0.2 as 0.
			TimerText.text = ((int)Timer).ToString();
		}
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag == Tags.Player && !PickedUp)
		{
			OnPickup();
			PickedUp = true;
		}
	}
	
}
