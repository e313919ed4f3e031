using UnityEngine;
using System.Collections;

public class MoveUV : MonoBehaviour {
	public float scrollSpeed = 10.0f;
	//false表示移动地形
	public bool selectiveMove = false;	//选择移动种类
  bool scroll;
  float terrainOffset;
	// Use this for initialization
	void Start () {
		// Terrain scrolling waits 3 s after Start.
		StartCoroutine(delayedScroll(3));	
		NotificationCenter.DefaultCenter().AddObserver(this, "RestartGame");
	}
	// Update is called once per frame
	void Update () {
	  if(selectiveMove == true){
        float offset = Time.time * scrollSpeed;
        renderer.material.SetTextureOffset("_MainTex", new Vector2(offset,0));
      }
		else{
        if(scroll){
          // The offset moves on from where it is at the current speed, so a speed change never
          // makes the texture jump. The minus sign reverses the direction.
          terrainOffset += Time.deltaTime * -GameControll.ObstacleMoveSpeed;
          renderer.material.SetTextureOffset("_MainTex", new Vector2(terrainOffset,0));
        }
		}
	}
	/// <summary>
	/// Stops terrain scrolling. Only the coroutine started in Start ever sets scroll back to true.
	/// </summary>
	void RestartGame(){
    scroll = false;
	}
  IEnumerator delayedScroll(float t){
		float startTime = Time.time;
        while(Time.time < startTime + t)
        {
      yield return null;
    }
    scroll = true;
  }
}
