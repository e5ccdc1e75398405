// Stand-in for vp_FPPlayerEventHandler, the player event handler of the first-person framework the game
// is built on, which can't be had here: only the two values TextWeapons reads, set by the player's side.
using UnityEngine;

public class vp_FPPlayerEventHandler : MonoBehaviour 
{
	public class Value<V>
	{
		public V Current;

		public V Get()
		{
			return Current;
		}
	}

	public Value<int> CurrentWeaponIndex = new Value<int>();
	public Value<string> CurrentWeaponName = new Value<string>();
}
