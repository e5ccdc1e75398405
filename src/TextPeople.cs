/*
 * Shows the controller's people count as one glyph per person, checking every half second and
 * redrawing only when the count changes, then blanking the text after the set number of seconds
 * through a coroutine that each change restarts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextPeople : MonoBehaviour 
{
	public Text text;
	
	private GameController gameController;
	
	private float lastUpdate = 0.0f;
	
	public bool show=true;
	public int time=5;
	
	private int lastPeople=-1;

	private float timeLapse = 0.5f;
	
	private IEnumerator hideRoutine;
	
	void Start() 
	{
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		if (gameController == null)
		{
			Debug.Log ("Cannot find 'GameController' script");
			return;
		}
	    if (text == null)
    	{
			text = GetComponent<Text>();
		}
	}
	
	void Update() 
	{
		// Throttles polling to once per timeLapse seconds; lastUpdate holds the time of the last
		// poll.
		if ((Time.time - lastUpdate) < timeLapse)
			return;
		lastUpdate = Time.time;
        if (text != null)
        {
        	if (show)
        	{
	        	if (gameController.people!=lastPeople)
	        	{
					if (hideRoutine != null)
						StopCoroutine(hideRoutine);

	        		lastPeople = gameController.people;
					text.text=string.Empty;
	        		// Starting at 1 gives one glyph per person; a count of 3 yields "DDD", and 0
	        		// or less leaves the text empty.
	        		for (int i=1;i<=gameController.people;i++)
		        	{
						text.text+="D";
					}
					hideRoutine = HideAfterSeconds(time, this.gameObject);
					StartCoroutine(hideRoutine);
				}
			} 
			else 
			{
				text.text=string.Empty;
			}
		}
	}
	
	private IEnumerator HideAfterSeconds ( int seconds, GameObject obj ) 
	{
  		yield return new WaitForSeconds ( seconds );
	    if (text != null)
    	{
			text.text=string.Empty;
		}
  	}
}
