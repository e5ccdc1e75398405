/*
 * Rescales the text's font size once at start by screen width over origW; at 1920 wide the factor
 * is 1.6, turning size 30 into 48.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextScale : MonoBehaviour 
{
	public float origW=1200f;
	public float origH=720f;
	
	void Start() 
	{
		float scaleFactorW = Screen.width / origW;
		Text text = GetComponent<Text>();
		int newSize = Mathf.FloorToInt(text.fontSize * scaleFactorW);
		text.fontSize = newSize;
	}
}
