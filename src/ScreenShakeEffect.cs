/*
 * Shakes the main camera toward a point 8 units further along local z. While shake is positive it
 * decays and is multiplied by a random 0 to 1 factor. Once it reaches 0 or below, Damage resets it
 * to 1, so the shake never stops.
 */
using UnityEngine;

public class ScreenShakeEffect : MonoBehaviour {

	
	float shake = 0;
	float decreaseFactor = 1;
	
	Transform tr;
	float dis;
	// Use this for initialization
	void Start(){
		tr = Camera.main.transform;
		dis = tr.localPosition.z;
	}
	void Update ()
	{
		if (shake > 0)
		{
			shake = (shake - Time.deltaTime * decreaseFactor)*Random.value;
			// The Lerp starts from the fixed base position, not the current one. Example: at
			// deltaTime 1/60 the camera sits a tenth of the way, 0.8 units, toward the jittered
			// target.
			tr.localPosition = Vector3.Lerp(new Vector3(0,0,dis),new Vector3(0,0,dis + 8f)+Random.insideUnitSphere*shake,6*Time.deltaTime);
		}
		else
		{
			Damage();
		}
	}
  private void Damage()
	{
		shake = 1;
    decreaseFactor = 4.5f;
	}
}
