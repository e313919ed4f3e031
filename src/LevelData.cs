using UnityEngine;

public class LevelData : MonoBehaviour {
	/// <summary>
	/// Whether this is set picks GameControll's base speed: 0.065 if present, 0.05 if not.
	/// </summary>
	public TextAsset myDataText;
	// Use this for initialization
	void Start () {
		GetData();
	}
	void GetData(){
	}
}
