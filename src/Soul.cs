using UnityEngine;

public class Soul : MonoBehaviour {
  GamePool gamePool;
  Transform tr;
	// Use this for initialization
	void Start () {
    gamePool = GameObject.Find("GamePool").GetComponent<GamePool>();
    tr = transform;
	}
	void OnEnable(){
    
	}
	// Update is called once per frame
	void Update () {
		LevelItem levelItem = this.GetComponent<LevelItem>();
    if(levelItem!=null){
			// ID 3 makes LevelItem despawn this object through KillSoul; it is set every frame.
			levelItem.gameObjectID = 3; 
		}
    if(tr.position.x<-23f+0.08f){
      // Requires a LevelItem on the same object, since its gameObject is passed here.
      gamePool.KillSoul(levelItem.gameObject);
    }
	}
}
