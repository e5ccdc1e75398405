/*
 * Plain holder of the lives, people and score counts that the HUD labels display.
 */
using UnityEngine;

public class GameController : MonoBehaviour 
{
	public int lives;
	public int people;
	public int score;
}
