/*
 * Declares the game's state values, a static blur flag shared between scripts, and a record
 * pairing a position with a time.
 */
using UnityEngine;

public enum GameState
{
	Init = 0,
	WaitingToStart,
	Fly,
	Die,
	Restart,
	Ready,
	Start,
	Pause,
	Over
}

public class Globals
{
	/// <summary>
	/// Set true by the game-over screen and cleared on restart.
	/// </summary>
	public static bool blur;
}

public class PositionEvent
{
	public Vector3 position;
	public float time;
	public float y;
	public int direction;
	public float animPlaying;
	public PositionEvent(Vector3 position, float time)
	{
		this.position = position;
		this.time = time;
	}
}
