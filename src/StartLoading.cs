using UnityEngine;
using System.Collections;

public class StartLoading : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	/// <summary>
	/// Only waits t seconds; Start never runs it.
	/// </summary>
	IEnumerator lerp(float t){
		float flyTime = Time.time;
        while(Time.time < flyTime + t)
        {
      yield return null;
		}
	}

}
