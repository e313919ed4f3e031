/*
 * Turns the object about z by speed/200 degrees each frame (0.005° at speed 1), so the rate
 * depends on frame rate. It sets animTrigger once the summed x passes RoleX minus
 * animTriggerDistance. OnEnable gives any LevelItem gameObjectID 0.
 */
using UnityEngine;

public class GearRotation : MonoBehaviour {
	Transform tr;
	public float speed = 1;
	public float animTriggerDistance = 3f;
	bool animTrigger;
	// Use this for initialization
	void Start () {
		tr = this.transform;
	}
	void OnEnable(){
		LevelItem levelItem = this.GetComponent<LevelItem>();
		if(levelItem!=null){
			levelItem.gameObjectID = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
		tr.localEulerAngles += new Vector3(0,0,speed/200);
		// Adds the great-grandparent's local x to this local x, so the object must sit three
		// parent levels deep.
		if(!animTrigger && tr.localPosition.x+tr.parent.parent.parent.localPosition.x>PlayerPrefs.GetFloat("RoleX") - animTriggerDistance){
			animTrigger = true;
		}
	}
}
