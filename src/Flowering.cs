using UnityEngine;

public class Flowering : MonoBehaviour {
	PackedSprite mySprite;
	bool lastPlayAnim;
  GamePool gamePool;
  Transform tr;
  public Transform effectPrefab;
	// Use this for initialization
	void Start () {
		mySprite = this.gameObject.GetComponent<PackedSprite>();
		gamePool = GameObject.Find("GamePool").GetComponent<GamePool>();
    tr = this.transform;
	}
	void Update () {
    // Despawns left of x = -5 as scene item 1. The rest of Update still runs this frame.
    if(this.tr.position.x<-5)
      gamePool.KillSceneItmes(1,this.gameObject);
      
		// At frame 0, with no play triggered, the idle clip "empty-main" runs.
		if(lastPlayAnim != true && 0==mySprite.GetCurrentFrame()){
			mySprite.Play("empty-main");
			lastPlayAnim = false;
		}
		// Once the played animation has left frame 0, its return there brings the idle clip back.
		else if(0 != mySprite.GetCurrentFrame()){
			lastPlayAnim = false;
		}
	}
	void OnTriggerEnter(Collider other){
		// Only a flower resting at frame 0 reacts, so contacts during its animation neither
		// restart it nor spawn more effects.
		if(mySprite.GetCurrentFrame()==0){
			mySprite.Play();
			lastPlayAnim = true;
			var effect = Instantiate(effectPrefab) as Transform;
			effect.parent = transform;
      // The effect sits at the flower's centre, 2 units nearer on z.
      effect.localPosition = new Vector3(0f,0f,-2f);
		}
	}
}
