/*
 * While move is false, scrolls the main texture vertically by fixedTime × scrollSpeed, which is
 * 0.5 per second at the default.
 */
using UnityEngine;

public class MoveUVLR : MonoBehaviour {
	public float scrollSpeed = 0.5f;
	public bool move = false;	//选择移动种类
	void Update () {
		if(move == false){
			float offset = Time.fixedTime * scrollSpeed;
			renderer.material.SetTextureOffset("_MainTex", new Vector2(0,offset));
		}
	}
}
