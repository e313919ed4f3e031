using UnityEngine;

/// <summary>
/// Spawns and removes level objects. The Init/Kill pairs for scene items are keyed by id;
/// GameControll uses ids 1 and 2.
/// </summary>
public class GamePool : MonoBehaviour {
	//soul
	public GameObject soulPrefab;
	GameObjectPool soulPrefabPool;
	public Transform levelMoveObj;
	//player
  public GameObject butterflyPrefab;
	GameObjectPool butterflyPrefabPool;
	//gameObject for check rigidbody	
  public GameObject scoreCheckColliderPrefab;
	GameObjectPool scoreCheckColliderPrefabPool;
	//lervae
	public System.Collections.Generic.List<GameObject> sceneItmesPrefab = new System.Collections.Generic.List<GameObject>();
	System.Collections.Generic.List<GameObjectPool> sceneItmesPrefabPool = new System.Collections.Generic.List<GameObjectPool>();

	void Start () {
	}
	#region ScoreCheckCollider
	public void InitializeScoreCheckCollider(Vector3 pos){
    GameObject obj = scoreCheckColliderPrefab;
    obj.transform.position = pos;
		GameObject _obj;
		_obj = Instantiate(obj) as GameObject;
		_obj.transform.localScale = new Vector3(1f/levelMoveObj.localScale.x,1f/levelMoveObj.localScale.y,1/levelMoveObj.localScale.z);
		// Parenting comes first, so the next localPosition is in levelMoveObj space. The collider
		// ends at the prefab's stored position, pos, relative to levelMoveObj.
		_obj.transform.parent = levelMoveObj;
    _obj.transform.localPosition = scoreCheckColliderPrefab.transform.localPosition;
	}
	
	public void KillScoreCheckCollider(GameObject obj){
		// Colliders are destroyed rather than returned to a pool.
		Destroy(obj);
	}
	#endregion
	#region Larvae
	/// <summary>
	/// Larvae, scene items, levels and souls are requested through these methods. Their bodies are
	/// empty, so those calls spawn or remove nothing.
	/// </summary>
	public void InitializeLarvae(Vector3 pos){
      
	}
	public void KillLarvae(GameObject obj){
      
	}
	#endregion
	#region sceneItmes(attachment of levelitem)
	public void InitSceneItmes(int id,Vector3 pos){
		
	}
	
	public void KillSceneItmes(int id,GameObject obj){
		
	}
	#endregion
	#region LevelItem
	public void InitializeLevel(System.Collections.Generic.List<Vector3> data){
		
	}
	#endregion
	#region Soul
	public void InitializeSoul(Vector3 pos){
      
	}

	public void KillSoul(GameObject obj){
      
	}
	#endregion
}
