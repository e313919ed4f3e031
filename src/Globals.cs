using UnityEngine;

/// <summary>
/// Members count up from 0, so reordering them changes each state's int value.
/// </summary>
public enum GameState
{
	Init = 0,
	WaitingToStart,
	Fly,
	Die,
	Restart
}

public struct PositionEvent
{
	public float time;
	public float y;
	public int direction;
	public float animPlaying;
}
