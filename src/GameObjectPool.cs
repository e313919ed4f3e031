using UnityEngine;
using System.Collections;

/// <summary>
/// Every method body is empty, so constructing, pre-populating or unspawning has no effect.
/// </summary>
public class GameObjectPool : MonoBehaviour {
	
	private GameObject prefab;
	private Stack available;
	private ArrayList all;
	private bool setActiveRecursively;
	
	public GameObjectPool(GameObject prefab, int initialCapacity, bool setActiveRecursively){
	}
	
	public void PrePopulate(int count)
	{
	}
	
	public void UnspawnAll()
	{
	}
	
	private void Clear()
	{
	}
	private void  SetActives (GameObject obj, bool val){
	}
}
