using UnityEngine;
using System.Collections;

public class SceneTextures : MonoBehaviour {
  public Texture[] bumpMap;
  int id = 1;
	void Start(){
		NotificationCenter.DefaultCenter().AddObserver(this, "RestartGame");
	}
	void RestartGame(){
    StartCoroutine(lerp(3));
	}
  IEnumerator lerp(float t){
	  float flyTime = Time.time;
      while(Time.time < flyTime + t)
      {
        yield return null;
      }
      // After 3 s, advances id and wraps to 0 after the last texture.
      id = (id == bumpMap.Length-1)?0:id+1;
      renderer.material.SetTexture("_BumpMap",bumpMap[id]);
    }
}
