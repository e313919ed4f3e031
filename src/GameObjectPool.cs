/*
 * Spawn pops a waiting instance, or instantiates a new one if none is waiting, and activates it
 * either way. Unspawn deactivates any object but keeps only instances this pool created. With
 * setActiveRecursively, children are toggled depth-first before their parent.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the instances of one prefab: unspawned ones wait in available until Spawn hands them out
/// again; all holds every instance this pool made.
/// </summary>
public class GameObjectPool : MonoBehaviour {
	
	private GameObject prefab;
	private Stack available;
	private ArrayList all;
	private bool setActiveRecursively;
	
	/// <summary>
	/// GamePool builds pools with new, not as components on a GameObject. Instantiate and Destroy
	/// are used through the inherited static members.
	/// </summary>
	public GameObjectPool(GameObject prefab, int initialCapacity, bool setActiveRecursively){
		this.prefab = prefab;
		this.setActiveRecursively = setActiveRecursively;
		available = new Stack(initialCapacity);
		all = new ArrayList(initialCapacity);
	}
	
	public void PrePopulate(int count)
	{
		for(int i = 0; i < count; i++){
			GameObject obj = Instantiate(prefab) as GameObject;
			SetActives(obj, false);
			all.Add(obj);
			available.Push(obj);
		}
	}
	
	public GameObject Spawn()
	{
		GameObject obj;
		if(available.Count > 0){
			obj = available.Pop() as GameObject;
		}
		else{
			obj = Instantiate(prefab) as GameObject;
			all.Add(obj);
		}
		SetActives(obj, true);
		return obj;
	}
	
	/// <summary>
	/// Pushing is not guarded against repeats, so unspawning the same object twice would hand it
	/// out from two later Spawn calls.
	/// </summary>
	public void Unspawn(GameObject obj)
	{
		SetActives(obj, false);
		if(all.Contains(obj)){
			available.Push(obj);
		}
	}
	
	/// <summary>
	/// Deactivates every instance and pushes each one, including instances already waiting in
	/// available.
	/// </summary>
	public void UnspawnAll()
	{
		foreach(GameObject obj in all){
			Unspawn(obj);
		}
	}
	
	/// <summary>
	/// Destroys every instance and empties both collections.
	/// </summary>
	private void Clear()
	{
		foreach(GameObject obj in all){
			Destroy(obj);
		}
		available.Clear();
		all.Clear();
	}
	private void  SetActives (GameObject obj, bool val){
		if(setActiveRecursively){
			for(int i = 0; i < obj.transform.childCount; i++){
				SetActives(obj.transform.GetChild(i).gameObject, val);
			}
		}
		obj.SetActive(val);
	}
}
