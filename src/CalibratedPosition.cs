/*
 * On Start, rescales local x from a reference width derived from height × 1920/1136 to the actual
 * width. Example: at 640×1136 the reference is 1920, so x is multiplied by 1920/640 = 3.
 */
using UnityEngine;

public class CalibratedPosition : MonoBehaviour {
	float defaultScreenWidth;
	void Start(){
    defaultScreenWidth = (Screen.height*1920)/1136;
    this.transform.localPosition = new Vector3((this.transform.localPosition.x*defaultScreenWidth)/Screen.width,
        this.transform.localPosition.y,
        this.transform.localPosition.z);
	}
}
