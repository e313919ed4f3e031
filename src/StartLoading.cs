/*
 * Start is empty. wait is a coroutine that yields each frame until t seconds of game time pass,
 * and it runs only if started with StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public class StartLoading : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	IEnumerator wait(float t){
		float startTime = Time.time;
        while(Time.time < startTime + t)
        {
      yield return null;
		}
	}

}
