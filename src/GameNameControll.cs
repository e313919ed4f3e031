/*
 * On Start, zeroes the shared obstacle speed and sets the material's _GlowColor to a cyan tint
 * with alpha 0.
 */
using UnityEngine;

public class GameNameControll : MonoBehaviour {
  public string name;
	// Use this for initialization
	void Start () {
		GameControll.ObstacleMoveSpeed = 0f;
    this.renderer.material.SetColor("_GlowColor",new Color(0f,0.8f,0.8f,0f));
  }
}
