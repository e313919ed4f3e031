using UnityEngine;

public class RandomLevel : MonoBehaviour {
	float maxHeight = 13f;
  float minHeight = - 13f;
  float spacing_y = 0.10f;
  float spacing_x = 0;
  //the number of objects
  int col = 3;

  float curveMaxHeight = 6f;
  float curveMinHeight = 3f;
	// Use this for initialization
	void Start () {
    // Screen.height/55 is integer division before conversion, e.g. 960 gives 17.
    maxHeight = Screen.height/55;
    minHeight = -Screen.height/55;
    // The division is already integer, so CeilToInt changes nothing: width 640 gives 6.
    col = Mathf.CeilToInt(Screen.width/100);
    curveMaxHeight = Screen.height/111;
    curveMinHeight = Screen.height/130;
    // Screen.height/1000 is integer. Below 1000 it is 0, and 3 + 0.96×5 = 7.8 clamps to 4. At 1136
    // it is 1, giving 3.2.
    spacing_x = Mathf.Clamp(3f + Mathf.Abs(Screen.height/1000 - 0.96f)*5,3f,4f);
	}
}
