using UnityEngine;

public class Sickle : MonoBehaviour {
	Transform tr;
	public float speed = 5;
	public float animTriggerDistance;
	bool animTrigger;
	public AnimationCurve rotationAnim;
	float startAnimTime;
	// Use this for initialization
	void Start () {
		tr = this.transform;
	}
	void OnEnable(){
		animTrigger = false;
	}
	// Update is called once per frame
	void Update () {
		// Triggers once x falls below RoleX minus animTriggerDistance, i.e. to the left of the
		// player's published position.
		if(!animTrigger &&tr.position.x<PlayerPrefs.GetFloat("RoleX") - animTriggerDistance){
			startAnimTime = Time.time;
			animTrigger = true;
		}
		if(animTrigger){
			// The z angle is the curve value × 360, e.g. a curve value of 0.5 gives 180°.
			tr.localEulerAngles = new Vector3(0,0,rotationAnim.Evaluate(Time.time-startAnimTime)*360);
		}
	}
}
