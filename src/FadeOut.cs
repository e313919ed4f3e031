/*
 * Drives a GUITexture through fade states set by notifications. InImage selects state 1, and
 * OutImage and RestartGame select state 0. lastStartTime is the start of the current phase, and -1
 * means idle.
 */
using UnityEngine;

public class FadeOut : MonoBehaviour {
	public GUITexture _myTexture;
	public float stayTime = 3;
	public float fadeTime = 2;
	float lastStartTime;
	int state;
	float inImageTime = -1;
	// Use this for initialization
	void Start () {
		lastStartTime = -1;
		state = 0;
		NotificationCenter.DefaultCenter().AddObserver(this, "InImage");
		NotificationCenter.DefaultCenter().AddObserver(this, "OutImage");
		NotificationCenter.DefaultCenter().AddObserver(this, "RestartGame");
	}
	
	// Update is called once per frame
	void Update () {
		if(lastStartTime>0f){
			_myTexture.enabled = true; 
			// State 1 fades alpha from 0 to 1 over fadeTime. Afterwards the empty branch below
			// keeps it fully shown until OutImage switches to state 0.
			if(state == 1){
			  _myTexture.color = Color.Lerp(new Color(1f,1f,1f,0),new Color(1f,1f,1f,1),(Time.time-lastStartTime)/fadeTime);
			}
			if(state == 1 && lastStartTime+fadeTime<Time.time){
			}
			else if(state == 2 && lastStartTime+stayTime<Time.time){
			  lastStartTime = Time.time + stayTime;
			  state = 0;
			}
			else if(state == 0 && lastStartTime<Time.time){
			  _myTexture.color = Color.Lerp(new Color(0.1f,0.1f,0.1f,1),new Color(1,1,1,0),(Time.time-lastStartTime)/fadeTime);
			  
			  if(state == 0 && lastStartTime+fadeTime<Time.time){
				OutImage();
			    lastStartTime = -1;
			    _myTexture.enabled = false; 
			  }
			}
		}
	}
	void InImage(){
		lastStartTime = Time.time;
		inImageTime = -1;
	    state = 1;
	}
	void OutImage(){
		lastStartTime = Time.time;
		state = 0;
	}
	/// <summary>
	/// inImageTime is recorded here and reset by InImage. Update never reads it.
	/// </summary>
	void RestartGame(){
		_myTexture.enabled = false;
		lastStartTime = -1;
		inImageTime = Time.time;
		state = 0;
	}
}
