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
    // Rounds up, so the columns cover the width: 640 gives 7.
    col = Mathf.CeilToInt(Screen.width/100f);
    curveMaxHeight = Screen.height/111;
    curveMinHeight = Screen.height/130;
    // 3 at a height of 960, growing by 0.5 for every 100 pixels away from it, up to 4: 1136 gives 3.88.
    spacing_x = Mathf.Clamp(3f + Mathf.Abs(Screen.height/1000f - 0.96f)*5,3f,4f);
	}
  public float XSpacing{
    get{ return spacing_x; }
  }
  // One chunk: col columns spacing_x apart. The type shapes their heights: 0 level, 1 climbing and
  // 2 falling by steps of spacing_y of the height range, 3 an arch and 4 a zigzag as high as a
  // curve, all kept between minHeight and maxHeight.
  public System.Collections.Generic.List<Vector3> CreatLevel(int type){
    System.Collections.Generic.List<Vector3> level = new System.Collections.Generic.List<Vector3>();
    float height = minHeight + Random.value*(maxHeight - minHeight);
    float step = spacing_y*(maxHeight - minHeight);
    float curve = curveMinHeight + Random.value*(curveMaxHeight - curveMinHeight);
    for(int i = 0; i < col; i++){
      float y = height;
      switch(type){
        case 1:
          y = height + i*step;
          break;
        case 2:
          y = height - i*step;
          break;
        case 3:
          y = height + curve*Mathf.Cos(((i + 0.5f)/col - 0.5f)*Mathf.PI);
          break;
        case 4:
          y = (i%2 == 0) ? height + curve : height - curve;
          break;
      }
      level.Add(new Vector3(i*spacing_x,Mathf.Clamp(y,minHeight,maxHeight),0f));
    }
    return level;
  }
}
