/*
 * On a Damage notification, fades the PackedSprite's colour from white toward dark grey over
 * fadeTime. Update turns the renderer on at the start of every frame, so the renderer is hidden
 * only between the RestartGame call and the next Update.
 */
using UnityEngine;

public class DamageEffect : MonoBehaviour {
	PackedSprite mySprite;
	public float fadeTime = 0f;
	float lastStartTime;
	Color fullColor;
	Color inColor;
	// Use this for initialization
	void Start () {
		mySprite = this.gameObject.GetComponent<PackedSprite>();
		fullColor = new Color(0.1f,0.1f,0.1f,0);
		inColor = new Color(1,1,1,0);
		// -1 means no fade is running. Update fades only while lastStartTime is positive.
		lastStartTime = -1;
		NotificationCenter.DefaultCenter().AddObserver(this, "Damage");
		NotificationCenter.DefaultCenter().AddObserver(this, "RestartGame");
	}
	
	// Update is called once per frame
	void Update () {
		mySprite.renderer.enabled = true; 
		if(lastStartTime>0f){
		  // The factor runs from 0 to 1 over fadeTime. Example: with fadeTime 0.5, 0.25 s after
		  // Damage the RGB is halfway, at 0.55. Alpha stays 0 at both ends.
		  mySprite.color = Color.Lerp(inColor,fullColor,(Time.time-lastStartTime)/fadeTime);
			// Once the fade is over, RestartGame disables the renderer and -1 stops further
			// fading.
			if(lastStartTime+fadeTime<Time.time){
			  RestartGame();
			  lastStartTime = -1;
			}
		}
	}
	void Damage(){
		lastStartTime = Time.time;
	}
	void RestartGame(){
		mySprite.renderer.enabled = false; 
	}
}
