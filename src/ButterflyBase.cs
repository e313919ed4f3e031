/*
 * Base for butterfly actors. Start finds GameControll and GamePool by object name, caches the
 * transform and PackedSprite, replaces field defaults with tuned values, registers for
 * RestartGame, and then calls the subclass's Init. Update dispatches a four-state machine (Born,
 * Rise, Drop, Die) to virtual hooks and then calls CheckClickEvent. While invincibleState is set,
 * it skips all of that and calls only CheckInvincible. In the Drop state, flySpeed and dropSpeed
 * are recomputed every frame from the shared obstacle speed and the current height before Drop
 * runs.
 */
using UnityEngine;
using System;

public class ButterflyBase : MonoBehaviour {
	public int objID;
	protected Transform tr;
	protected float flySpeed = 1;
	protected float startRiseTime;
	protected float maxRiseTime = 0.5f;
	protected float startDropTime;
	protected float dropSpeed = 1;
	protected float maxDropTime = 10;
	protected PackedSprite mySprite;
	protected float startFlyTime;
  protected GameControll gameControll;
  protected GamePool gamePool;
	protected float invincibleStartTime;
	protected float invincibleTime = 3;
	protected bool invincibleState;
	public Transform invinciblePrefab;
	protected FlyState CurrentFlyState;
	void Start () {
		gameControll = GameObject.Find("GameControll").GetComponent<GameControll>();
    gamePool = GameObject.Find("GamePool").GetComponent<GamePool>();
		tr = this.transform;
		mySprite = this.GetComponent<PackedSprite>();
		// These replace the field initialisers, so the declared defaults hold only until Start:
		// maxDropTime becomes 0.3, flySpeed 0.01, invincibleTime 5.3 and dropSpeed 0.08.
		maxDropTime = 0.3f;
    flySpeed = 0.01f;
		invincibleTime = 5.3f;
    dropSpeed = 0.08f;
		NotificationCenter.DefaultCenter().AddObserver(this, "RestartGame");
		Init();
	}
	public virtual void InInvincibleState(){
	}
	public virtual void Init(){
	}
	public virtual void RestartGame(){
	}
	void Update () {
		if(!invincibleState){
      //the less height,the faster speed
      switch(CurrentFlyState){
        case FlyState.Born:
          Born();
          break;
        case FlyState.Rise:
          Rise();
          break;
        case FlyState.Drop:
          // Screen.height/2 is integer division. Example: height 960 and y 0 give log2(2880 + 480)
          // = log2(3360) ≈ 11.71, so flySpeed ≈ 11.71 / 4.2 ≈ 2.79 × ObstacleMoveSpeed. At speed
          // 0.05 that is about 0.14, and dropSpeed is six times it, about 0.84.
          flySpeed = GameControll.ObstacleMoveSpeed * (float)Math.Log(Screen.height*3 + (Screen.height/2 - this.transform.position.y),2) / 4.2f;
          dropSpeed = flySpeed*6;
          Drop();
          break;
        case FlyState.Die:
          Die();
          break;
      }
			// Reached only when not invincible, so taps are ignored during invincibility.
			CheckClickEvent();
    }
		else{
			CheckInvincible();
		}
	}
	public virtual void CheckInvincible(){
	}
	public virtual void Born(){

	}
	public virtual void Rise(){

	}
	public virtual void Drop(){

	}
	public virtual void Die(){

	}
	public virtual void CheckClickEvent(){

	}

	public virtual void OnTriggerEnter(Collider other){
	}

	/// <summary>
	/// Born is the enum's default value, so CurrentFlyState starts there until a subclass assigns
	/// another state.
	/// </summary>
	protected enum FlyState{
		Born,
		Rise,
		Drop,
		Die
	}
}
