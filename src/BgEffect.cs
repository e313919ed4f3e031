/*
 * Each frame the object is visible and enabled, copies the material's _GlowColor RGB into its main
 * colour. The alpha is derived from the glow alpha, which OnWillRenderObject reads as the object
 * is about to render.
 */
using UnityEngine;

public class BgEffect : MonoBehaviour {
	Color glowColor;
	float colorA;
	void Update () {
		if(this.gameObject.renderer.enabled && this.gameObject.renderer.isVisible){
      // The cosine takes degrees (a + 90) converted to radians. Example: a = 0 gives cos 90° = 0,
      // so alpha = 0.3 + 1 × 0.35 = 0.65.
      colorA = 0.3f + (Mathf.Cos((glowColor.a+90f) / 180f*Mathf.PI)+1) * 0.35f;
      this.gameObject.renderer.material.color = new Color(glowColor.r,glowColor.g,glowColor.b,colorA);
		}
	}
	void OnWillRenderObject(){
		glowColor = this.gameObject.renderer.material.GetColor("_GlowColor");
	}
}
