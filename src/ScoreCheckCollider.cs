/*
 * Destroys its own object through GamePool when it drifts below x = -22.92, when it has no child
 * transforms, or on RestartGame.
 */
using UnityEngine;

public class ScoreCheckCollider : MonoBehaviour {
	GamePool gamePool;
	Transform tr;
	// Use this for initialization
	void Start () {
		gamePool = GameObject.Find("GamePool").GetComponent<GamePool>();
		tr = this.transform;
		NotificationCenter.DefaultCenter().AddObserver(this, "RestartGame");
	}
	
	// Update is called once per frame
	void Update () {
		if(tr.position.x<-23f+0.08f){
			gamePool.KillScoreCheckCollider(this.gameObject);
		}
		// An instance with no children is destroyed on its first Update.
		if(tr.childCount == 0){
			gamePool.KillScoreCheckCollider(this.gameObject);
		}
	}
	void RestartGame(){
		gamePool.KillScoreCheckCollider(this.gameObject);
	}
}
