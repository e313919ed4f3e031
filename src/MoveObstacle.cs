/*
 * Moves the object left by ObstacleMoveSpeed units per second. With resetPosition set, it instead
 * pins x to sceneLength × ObstacleMoveSpeed every frame.
 */
using UnityEngine;

public class MoveObstacle : MonoBehaviour {
  
  Transform tr;
	public bool resetPosition = false;
	// Use this for initialization
	void Start () {
    tr = this.transform;
	}
	
	// Update is called once per frame
  void Update () {
	  if(resetPosition == true){
        Vector3 v3 = tr.position;
		v3.x = GameControll.sceneLength*GameControll.ObstacleMoveSpeed;
        tr.position = v3;
      }
		else{
      Vector3 v3 = tr.position;
      // Abs keeps the motion leftward whatever the sign of the speed. Example: at 0.05 the object
      // moves 0.05 units per second.
      v3.x -= Time.deltaTime*Mathf.Abs(GameControll.ObstacleMoveSpeed);
      tr.position = v3;
		}
  }
}
