/*
 * Hides the title sprite on StartGame. On RestartGame, shows it again and runs a two-second hand
 * animation.
 */
using UnityEngine;
using System.Collections;

public class GameNameAnim : MonoBehaviour {
	public UIBistateInteractivePanel myPanel;
	public PackedSprite mySprite;
  public GameObject hand;
	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "StartGame");
		NotificationCenter.DefaultCenter().AddObserver(this, "RestartGame");
	}
	void RestartGame(){
		mySprite.renderer.enabled = true;
    StartCoroutine(lerpHand(2));
	}
  void StartGame(){
		mySprite.renderer.enabled = false;
    hand.transform.localPosition = new Vector3(0,500,0);
  }
  IEnumerator lerpHand(float t){
    float startTime = Time.time;
    while(Time.time < startTime +t){
      // With t = 2, PingPong over t/2 takes the Lerp factor 0→1→0, so the hand goes from (0,500)
      // to (168,0) in one second and back in the next.
      hand.transform.localPosition = Vector3.Lerp(new Vector3(0f,500f,-167f),new Vector3(168f,0f,-167f),Mathf.PingPong(Time.time - startTime,t/2));
      yield return null;
    }
    // Parked at (0,500,0) afterwards, the same place StartGame puts it.
    hand.transform.localPosition = new Vector3(0,500,0);
  }
}
