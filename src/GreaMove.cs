using UnityEngine;

public class GreaMove : MonoBehaviour {

	public enum objType{
      upper,
      bottom,
  };
  public AnimationCurve anim;
  float lastPlayAnimTime = -1;
  Transform tr;
  public float animTriggerDistance = 3.5f;
  bool animTrigger;
  public objType myType;

  // Use this for initialization
  void Start () {
    tr = transform;
	}
	void OnEnable(){
		// Reset on enable so a reused object triggers again.
		animTrigger = false;
	}
  // Update is called once per frame
	void Update () {
		// Fires once, when x passes RoleX minus animTriggerDistance; from then on it moves every frame.
		if(!animTrigger && tr.position.x>PlayerPrefs.GetFloat("RoleX")-animTriggerDistance){
      lastPlayAnimTime = Time.time;
      animTrigger = true;
		}
		if(animTrigger){
      switch(myType){
        case objType.upper:
          Upper();
          break;
        case objType.bottom:
          Bottom();
          break;
      }
		}
	}
	//Lerp the height by AnimationCurve
	void Upper(){
		if(lastPlayAnimTime>0 && lastPlayAnimTime+4.8f>Time.time){
      // Lerp with t = 1 returns its second argument, so the first is unused. y follows the curve
      // at the remaining fraction, from 1 down to 0 over 4.8 s.
      transform.localPosition = Vector3.Lerp(new Vector3(0,9,0),new Vector3(transform.localPosition.x,anim.Evaluate((lastPlayAnimTime+4.8f-Time.time)/4.8f),0),1);
    }
    else if(lastPlayAnimTime>0 &&lastPlayAnimTime + 7<Time.time){
      lastPlayAnimTime = Time.time;
    }
	}
	//Lerp the height by AnimationCurve 
  void Bottom(){
    if(lastPlayAnimTime>0 && lastPlayAnimTime+4.8f>Time.time){
      // Mirror of Upper: y is 16 minus the curve value.
      transform.localPosition = Vector3.Lerp(new Vector3(0,-9,0),new Vector3(transform.localPosition.x,16f - anim.Evaluate((lastPlayAnimTime+4.8f-Time.time)/4.8f),0),1);
    }
    else if(lastPlayAnimTime>0 &&lastPlayAnimTime + 7<Time.time){
      lastPlayAnimTime = Time.time;
    }
	}
}
