/*
 * Shows the controller's score as a number, polling every half second and rewriting only when it
 * changes; each change restarts a coroutine that clears the text after time seconds, so the score
 * appears briefly and then hides.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextScore : MonoBehaviour 
{
	public Text text;
	
	private GameController gameController;
	
	private float lastUpdate = 0.0f;
	
	public bool show=true;
	public int time=5;
	
	/// <summary>
	/// -1 forces a first draw for any score other than -1.
	/// </summary>
	private int lastScore=-1;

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
	        	if (gameController.score!=lastScore)
	        	{
					if (hideRoutine != null)
						StopCoroutine(hideRoutine);

	        		lastScore = gameController.score;
					text.text=gameController.score.ToString();
					hideRoutine = HideAfterSeconds(time, this.gameObject);
					StartCoroutine(hideRoutine);
				}
			} 
			else 
			{
				// While show is false the text is cleared on every poll and lastScore is left as
				// is, so turning show back on redraws only after the score next changes.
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
