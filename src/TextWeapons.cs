/*
 * Shows a glyph for the player's current weapon, polling every half second through the player
 * event handler; a weapon index of 0 or below clears the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextWeapons : MonoBehaviour 
{
	public Text text;
	public vp_FPPlayerEventHandler m_PlayerEventHandler;
	
	
	private float lastUpdate = 0.0f;
	
	public bool show=true;
	

	private float timeLapse = 0.5f;
	
	
	void Start() 
	{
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
				if (m_PlayerEventHandler.CurrentWeaponIndex.Get()>0)
				{
					// The first character of the weapon name is dropped before matching, and a
					// name matching none of the listed weapons leaves the previous glyph in place.
					string weapon=m_PlayerEventHandler.CurrentWeaponName.Get().Substring(1);
					if (weapon=="Shotgun")
						text.text="(";
					else if (weapon=="Pistol")
						text.text="%";
					else if (weapon=="Revolver")
						text.text="$";
					else if (weapon=="Machinegun")
						text.text=":";
					else if (weapon=="Mace")
						text.text="/";
					else if (weapon=="M16")
						text.text="&";
					else if (weapon=="GrenadeThrower")
						text.text="_";
				}
				else
					text.text=string.Empty;
			} 
			else 
			{
				text.text=string.Empty;
			}
		}
	}
}
