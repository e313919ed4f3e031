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
		soulPrefabPool = new GameObjectPool(soulPrefab, 2, true);
		foreach(GameObject prefab in sceneItmesPrefab){
			sceneItmesPrefabPool.Add(new GameObjectPool(prefab, 2, true));
		}
	}
	// Puts an object under levelMoveObj at pos in its space. Parenting comes first, so the
	// localPosition is in levelMoveObj space.
	void Place(GameObject obj, Vector3 pos){
		obj.transform.localScale = new Vector3(1f/levelMoveObj.localScale.x,1f/levelMoveObj.localScale.y,1/levelMoveObj.localScale.z);
		obj.transform.parent = levelMoveObj;
		obj.transform.localPosition = pos;
	}
	#region ScoreCheckCollider
	public void InitializeScoreCheckCollider(Vector3 pos){
		// The collider ends at pos relative to levelMoveObj; the prefab itself stays as it is.
		Place(Instantiate(scoreCheckColliderPrefab) as GameObject,pos);
	}
	
	public void KillScoreCheckCollider(GameObject obj){
		// Colliders are destroyed rather than returned to a pool.
		Destroy(obj);
	}
	#endregion
	#region Larvae
	/// <summary>
	/// Larvae, scene items, levels and souls are requested through these methods. Larvae come from
	/// the pool of sceneItmesPrefab[0]; a column's obstacles come back here too and are only
	/// deactivated, as that pool did not make them.
	/// </summary>
	public void InitializeLarvae(Vector3 pos){
      Place(sceneItmesPrefabPool[0].Spawn(),pos);
	}
	public void KillLarvae(GameObject obj){
      sceneItmesPrefabPool[0].Unspawn(obj);
	}
	#endregion
	#region sceneItmes(attachment of levelitem)
	public void InitSceneItmes(int id,Vector3 pos){
		Place(sceneItmesPrefabPool[id].Spawn(),pos);
	}
	
	public void KillSceneItmes(int id,GameObject obj){
		sceneItmesPrefabPool[id].Unspawn(obj);
	}
	#endregion
	#region LevelItem
	public void InitializeLevel(System.Collections.Generic.List<Vector3> data){
		foreach(Vector3 pos in data){
			InitializeScoreCheckCollider(pos);
		}
	}
	#endregion
	#region Soul
	public void InitializeSoul(Vector3 pos){
      Place(soulPrefabPool.Spawn(),pos);
	}

	public void KillSoul(GameObject obj){
      soulPrefabPool.Unspawn(obj);
	}
	#endregion
}
