/*
 * Butterfly variant that parks itself in the Die state. Init plays "overMin", and RestartGame
 * calls PlayAndDestroyOnFinish with the same clip. All other hooks are empty, so Update only
 * dispatches to empty overrides.
 */
using UnityEngine;
using System.Collections;

public class ButterflyMin : ButterflyBase {
	float timeInterval;
	int timeIndex;
	public GameObject qiu;
	bool start;
	public override void Init(){
		mySprite.Play("overMin");
		CurrentFlyState = FlyState.Die;
	}
	public override void Born(){

	}
	public override void Rise(){

	}
	public override void Drop(){

	}
	public override void CheckClickEvent(){

	}
	public override void Die(){
	}
	public override void RestartGame(){
		// Clearing invincibleState sends Update back to the state switch, where Die is an empty
		// override.
		invincibleState = false;
    mySprite.PlayAndDestroyOnFinish("overMin");
    CurrentFlyState = FlyState.Die;
	}
	public override void InInvincibleState(){
	}
  public override void CheckInvincible(){
  }
	/// <summary>
	/// Yields every frame until t seconds of game time have passed, then ends with no further
	/// action.
	/// </summary>
	IEnumerator Wait(float t){
		float startTime = Time.time;
        while(Time.time < startTime + t)
        {
      yield return null;
    }
	}

}
