/*
 * Three seconds after each RestartGame, advances to the next texture in bumpMap, wrapping to 0
 * after the last, and sets it as the material's _BumpMap.
 */
using UnityEngine;
using System.Collections;

public class SceneTextures : MonoBehaviour {
  public Texture[] bumpMap;
  int id = 1;
	void Start(){
		NotificationCenter.DefaultCenter().AddObserver(this, "RestartGame");
	}
	void RestartGame(){
    StartCoroutine(delayedNextTexture(3));
	}
  IEnumerator delayedNextTexture(float t){
	  float startTime = Time.time;
      while(Time.time < startTime + t)
      {
        yield return null;
      }
      // id starts at 1. Example: with 3 textures the first restart shows index 2 and the next one
      // index 0.
      id = (id == bumpMap.Length-1)?0:id+1;
      renderer.material.SetTexture("_BumpMap",bumpMap[id]);
    }
}
