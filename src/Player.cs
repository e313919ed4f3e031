/*
 * The player's butterfly. A tap moves it into Rise, where it climbs along GameControll's riseAnim
 * and rotationAnim curves for maxRiseTime, then falls in Drop until the next tap. Trigger contacts
 * decide the round: an OldEnemy ends it through Die unless invincible, a Larvae taken while rising
 * adds to lervaCount, a Soul starts invincibility and queues a position event, and a ScoreCheck
 * collider adds a point and lengthens sceneLength. While invincible, ButterflyBase.Update calls
 * only CheckInvincible, which flashes the sprite until invincibleTime has passed.
 */
using UnityEngine;

public class Player : ButterflyBase {
	/// <summary>
	/// lastRecordTime, intervalRecordTime and timePoint pace the invincibility flash.
	/// </summary>
	float lastRecordTime;
	float intervalRecordTime = 0.0f;
	int timePoint;
	float lastPositionEventTime = 0;
	public GameObject wingObj;
  public AudioClip flySound;
  public AudioClip dieSound;
  public Transform dieSubstitute;
	public override void Born(){

	}
	/// <summary>
	/// For maxRiseTime after a tap the butterfly climbs at the speed riseAnim gives for the time
	/// since the tap, tilted by rotationAnim; then it drops.
	/// </summary>
	public override void Rise(){
    float riseTime = Time.time - startRiseTime;
    // Example: riseTime 0.25 moves the butterfly up at riseAnim(0.25) units per second for this
    // frame, and tilts it by rotationAnim(0.25) degrees.
    if(riseTime < maxRiseTime){
      tr.position += new Vector3(0f,gameControll.riseAnim.Evaluate(riseTime)*Time.deltaTime,0f);
      tr.localEulerAngles = new Vector3(0f,0f,gameControll.rotationAnim.Evaluate(riseTime));
    }
    else{
      // startDropTime feeds the tilt Lerp in Drop.
      CurrentFlyState = FlyState.Drop;
      startDropTime = Time.time;
    }
	}
	/// <summary>
	/// Falls by dropSpeed per second, so it holds at speed 0, and tilts down over maxDropTime.
	/// </summary>
	public override void Drop(){
    tr.position += new Vector3(0f,-dropSpeed*Time.deltaTime,0f);
    // Vector3.Lerp clamps its factor, so the tilt settles at -rotationAnim(0) once maxDropTime
    // (0.3 s after Start) has passed.
    tr.localEulerAngles = Vector3.Lerp(new Vector3(0f,0f,0f),new Vector3(0f,0f,-gameControll.rotationAnim.Evaluate(0f)),(Time.time-startDropTime)/maxDropTime);
	}
	public override void CheckClickEvent(){
	  if(Input.GetMouseButtonUp(0)){
        // From Drop, a tap crossfades to the rise clip. Taps during Rise restart startRiseTime, so
        // repeated taps extend the climb.
        if(CurrentFlyState == FlyState.Drop){
          CurrentFlyState = FlyState.Rise;
          mySprite.animation.CrossFade("rise");
          startRiseTime = Time.time;
          PlaySound(flySound,0.34f);
        }else if(CurrentFlyState == FlyState.Rise && mySprite.animation.IsPlaying("rise")){
          CurrentFlyState = FlyState.Rise;
          mySprite.animation.Play("rise");
					mySprite.animation.Play("flapWings");
          startRiseTime = Time.time;
					mySprite.animation["flapWings"].speed = 0.75f;
          PlaySound(flySound,0.34f);
        }else if(CurrentFlyState == FlyState.Rise){
          CurrentFlyState = FlyState.Rise;
          mySprite.animation.Play("rise");
          startRiseTime = Time.time;
          PlaySound(flySound,0.34f);
        }
        else{
          CurrentFlyState = FlyState.Rise;
          mySprite.animation.Play("onStartup");
          mySprite.animation.Play("rise");
          startRiseTime = Time.time;
          PlaySound(flySound,0.34f);
        }
			}
	}
	public override void Die(){
    // ButterflyBase.Update calls Die every frame while in Die, and this guard turns those calls
    // into no-ops.
    if(CurrentFlyState == FlyState.Die)
      return;
    PlaySound(dieSound,1f);
    // The static state and zero speed stop GameControll's spawning and every MoveObstacle in the
    // same frame.
    GameControll.CurrentGameState = GameState.Over;
    GameControll.ObstacleMoveSpeed = 0f;
    // GameOver makes GameCenter report achievements, and Damage starts DamageEffect's fade.
    NotificationCenter.DefaultCenter().PostNotification(this, "GameOver");
    NotificationCenter.DefaultCenter().PostNotification(this, "Damage");
    CurrentFlyState = FlyState.Die;
    mySprite.Play("hit");
		Instantiate(dieSubstitute.gameObject,this.gameObject.transform.position,Quaternion.identity);
	}
	public override void OnTriggerEnter(Collider other){
      if(other.gameObject.tag == "OldEnemy"){
			if(invincibleState)
				return;
        Die();
      }
      else if(other.gameObject.tag == "Larvae" && CurrentFlyState == FlyState.Rise){
        gamePool.KillLarvae(other.gameObject);
        mySprite.PlayOnce("getTheLarvae");
        GameControll.lervaCount += 1;
      }
      else if(other.gameObject.tag == "Soul"){
        gamePool.KillSoul(other.gameObject);
        invincibleState = true;
				invincibleStartTime = Time.time;
        // Queues the current position for GameControll.LateUpdate, which writes it to RoleX/RoleY
        // when its countdown runs out.
        gameControll.postionEventList.Add(new PositionEvent(this.transform.position,0.45f));
				Instantiate(invinciblePrefab,this.gameObject.transform.position,Quaternion.identity);
      }
			else if(other.gameObject.tag == "ScoreCheck"){
				GameControll.score++;
        // Each point adds XSpacing/13 to sceneLength. Example: XSpacing 3.88 adds about 0.30.
        GameControll.sceneLength += GameControll.XSpacing/13;
				gamePool.KillScoreCheckCollider(other.gameObject);
			}
	}
	void OnTriggerExit(Collider other){

    }
    #region Invincible

		public override void CheckInvincible(){
			// Runs every invincible frame, in place of the state switch and the tap check.
			mySprite.renderer.material.SetFloat("_fade",-0.1f);
			
      // intervalRecordTime is 0, so the step advances once per frame. timePoint cycles 1 to 8,
      // with odd steps setting a 2.8× bright colour and even steps white, then wraps to 0.
      if(lastRecordTime + intervalRecordTime < Time.time){
				lastRecordTime = Time.time;
				timePoint++;
				switch(timePoint){
					case 1:
              mySprite.renderer.material.SetColor("_Color",new Color(2.8f,2.8f,2.8f,1f));
						break;
					case 2:
              mySprite.renderer.material.SetColor("_Color",new Color(1f,1f,1f,1f));
						break;
					case 3:
              mySprite.renderer.material.SetColor("_Color",new Color(2.8f,2.8f,2.8f,1f));
						break;
					case 4:
              mySprite.renderer.material.SetColor("_Color",new Color(1f,1f,1f,1f));
						break;
					case 5:
              mySprite.renderer.material.SetColor("_Color",new Color(2.8f,2.8f,2.8f,1f));
						break;
					case 6:
              mySprite.renderer.material.SetColor("_Color",new Color(1f,1f,1f,1f));
						break;
					case 7:
              mySprite.renderer.material.SetColor("_Color",new Color(2.8f,2.8f,2.8f,1f));
						break;
					case 8:
              mySprite.renderer.material.SetColor("_Color",new Color(1f,1f,1f,1f));
						break;
          default:
              mySprite.renderer.material.SetColor("_Color",new Color(1f,1f,1f,1f));
            break;
				}
        if(timePoint >= 8)
          timePoint = 0;
      }
      // After invincibleTime (5.3 s) the state clears, and the colour returns to white whichever
      // flash step was showing.
      if(invincibleStartTime + invincibleTime < Time.time){
        invincibleState = false;
        mySprite.renderer.material.SetColor("_Color",new Color(1f,1f,1f,1f));
      }

    }
	#endregion
    private void PlaySound(AudioClip clip, float volume){
      // The clip plays at the butterfly's current position with the given volume.
      AudioSource.PlayClipAtPoint(clip,this.transform.position,volume);
    }
}
