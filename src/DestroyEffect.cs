using UnityEngine;

public class DestroyEffect : MonoBehaviour {
	float spawnTime;
	public float liveTime = 2;
	// Use this for initialization
	void OnEnable(){
		// Stamped on enable, so re-enabling restarts the liveTime countdown before Destroy.
		spawnTime = Time.time;
	}
	// Update is called once per frame
	void Update () {
		if(spawnTime+liveTime<Time.time){
			Destroy(this.gameObject);
		}
	}
}
