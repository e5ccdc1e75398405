/*
 * Shows the controller's life count as a row of repeated glyphs, polling every half second and
 * redrawing only when the count changes; each redraw restarts a coroutine that blanks the text
 * after a delay, so the row appears briefly after each change.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextLives : MonoBehaviour 
{
	public Text text;
	
	private GameController gameController;
	
	private float lastUpdate = 0.0f;
	
	public bool show=true;
	public int time=5;
	
	/// <summary>
	/// Starts at -1 so the first poll differs from any count of zero or more and draws once.
	/// </summary>
	private int lastLives=-1;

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
		if ((Time.time - lastUpdate) < timeLapse)
			return;
		lastUpdate = Time.time;
        if (text != null)
        {
        	if (show)
        	{
	        	if (gameController.lives!=lastLives)
	        	{
					// Stopping the previous timer keeps an older hide from blanking the newly
					// drawn row early.
					if (hideRoutine != null)
						StopCoroutine(hideRoutine);

	        		lastLives = gameController.lives;
					text.text=string.Empty;
	        		// Starts at 1, so one glyph per life; 0 lives leaves the text empty.
	        		for (int i=1;i<=gameController.lives;i++)
		        	{
						text.text+="C";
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
