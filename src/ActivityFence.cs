/*
 * Starts the PackedSprite's animation once, on the first frame the object's world x exceeds the
 * shared RoleX minus animTriggerDistance (6.5). Each enable re-arms that trigger and sets any
 * LevelItem on the object to gameObjectID 0.
 */
using UnityEngine;

public class ActivityFence : MonoBehaviour {
	Transform tr;
	float bornTime;
	float speed = 1;
	float animTriggerDistance;
	bool animTrigger;
	// Use this for initialization
	void Awake () {
		tr = this.transform;
		bornTime = Time.time;
    animTriggerDistance = 6.5f;
	}
	void OnEnable(){
		animTrigger = false;
		LevelItem levelItem = this.GetComponent<LevelItem>();
		if(levelItem!=null){
			levelItem.gameObjectID = 0;
		}
	}
	void OnDisable(){
	}
	
	// Update is called once per frame
	void Update () {
		// RoleX is the PlayerPrefs value GameControll.LateUpdate writes. Example: with RoleX 2 the
		// animation starts once x passes -4.5.
		if (tr.GetComponent<PackedSprite>()!=null&&!animTrigger &&tr.position.x>PlayerPrefs.GetFloat("RoleX")-animTriggerDistance){
			tr.GetComponent<PackedSprite>().animation.Play();
			animTrigger = true;
		}
	}
}
