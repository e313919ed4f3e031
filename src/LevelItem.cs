/*
 * Ties a scene object to its GamePool slot. Once world x drops below -22.92 it hands itself back
 * according to gameObjectID: 0 larvae, 1 scene item 1, 3 soul, while 2 and other values are left
 * alone. Between that bound and x = 3 it tints mySprite's _Color from the material's
 * _GlowColorAlpha.
 */
using UnityEngine;

public class LevelItem : MonoBehaviour {
  GamePool gamePool;
  public int gameObjectID;
  Transform tr;
  float colorA;
	public PackedSprite mySprite;
	// Use this for initialization
	void Start () {
		gamePool = GameObject.Find("GamePool").GetComponent<GamePool>();
    tr = this.transform;
    NotificationCenter.DefaultCenter().AddObserver(this, "RestartGame");
	}
	void LateUpdate(){
	}
	// Update is called once per frame
	void Update () {
		SetTransparency();
	}
	/// <summary>
	/// Restores a full white tint. colorA is read again on the next frame anyway.
	/// </summary>
	void RestartGame(){
		mySprite.color = new Color(1f,1f,1f,1f);
		colorA = 0;
	}
  void SetTransparency()
  {
    // -23 + 0.08 = -22.92, the same bound ScoreCheckCollider and Soul use.
    if(tr.position.x<-23f+0.08f){
      switch(gameObjectID){
        case 0:
          gamePool.KillLarvae(this.gameObject);
          break;
        case 1:
          gamePool.KillSceneItmes(1,this.gameObject);
          break;
        case 2:
          break;
        case 3:
          gamePool.KillSoul(this.gameObject);
          break;
        default:
          break;
      }
    }
    else if(tr.position.x>3f){
    }else{
      colorA = tr.renderer.material.GetFloat("_GlowColorAlpha");
      if(tr.renderer.material.HasProperty("_Color")){
        // Abs ignores the sign. Example: colorA -0.2 gives RGB 0.5 with alpha 1.
        mySprite.renderer.material.SetColor("_Color",new Color(Mathf.Abs(colorA)+0.3f,Mathf.Abs(colorA)+0.3f,Mathf.Abs(colorA)+0.3f,1f));
      }
    }
  }
}
