/*
 * Central game loop. State, obstacle speed, score, best score and larvae count are statics that
 * other components read and write. A tap in Ready posts StartGame. During Start, each tap resets
 * the obstacle speed, which then creeps up within 0.05 to 0.13, and new chunks of score colliders
 * and scene items are spawned through GamePool every 15 seconds. LateUpdate counts down queued
 * position events, writes each expired one to the RoleX/RoleY PlayerPrefs that obstacles compare
 * against, and refreshes the score texts. Restart returns to Ready, clears score and larvae and
 * posts RestartGame.
 */
using UnityEngine;
using System;

public class GameControll : MonoBehaviour {
	
  public GameObject xinshou;

  public static float phoneScreen_width = 0;
	public static float phoneScreen_height;
  GamePool gamePool;
	RandomLevel randomLevel;
	/// <summary>
	/// Static, so Player.Die can set it without a reference to this component.
	/// </summary>
	public static GameState CurrentGameState = GameState.Ready;
	public System.Collections.Generic.List<PositionEvent> postionEventList = new System.Collections.Generic.List<PositionEvent>();
	public static System.Collections.Generic.List<bool> minButterfly = new System.Collections.Generic.List<bool>();
	public static int lervaCount;
	public static float ObstacleMoveSpeed = 0;
  public static float XSpacing;
	public static int score;
  public static int bestScore;
	public SpriteText score_text;
	public SpriteText gameOverUI_score_text;
  public SpriteText bestScore_text;
  public SpriteText lervaCount_Text;

	public AnimationCurve riseAnim;
	public AnimationCurve rotationAnim;
	float lastLevelInitTime = -1;
  /// <summary>
  /// Set in Start to 15 spacings, then lengthened by Player on every point. MoveObstacle reads it
  /// when resetting.
  /// </summary>
  public static float sceneLength = 0;
  float nextLevelTimeInterval;

	public int currentLevel = 0;
	LevelData levelData;
	void Start () {
    // The hint object shows only while both counters are 0, that is at session start or after
    // Restart.
    xinshou.SetActive(score == 0 && lervaCount == 0);
    gamePool = GameObject.Find("GamePool").GetComponent<GamePool>();
    randomLevel = GetComponent<RandomLevel>();
    nextLevelTimeInterval = 15f;
    // randomLevel.XSpacing is computed in RandomLevel's own Start and is 0 until then.
    sceneLength = randomLevel.XSpacing * 15f;
    XSpacing = randomLevel.XSpacing;

    phoneScreen_width = Screen.width;
    phoneScreen_height = Screen.height;
    NotificationCenter.DefaultCenter().AddObserver(this, "Restart");
	}
	void Update () {
		// Fetched every frame. A set myDataText selects the faster tap speed below.
		levelData = GetComponent<LevelData>();
    // A tap in Ready starts the round.
    if(CurrentGameState == GameState.Ready && Input.GetMouseButtonUp(0)){
      CurrentGameState = GameState.Start;
      NotificationCenter.DefaultCenter().PostNotification(this, "StartGame");
    }
    if(CurrentGameState == GameState.Start){
      if(lervaCount  == 0){
        xinshou.SetActive(true);
      }
      else{
        xinshou.SetActive(false);
      }
      
      // A tap snaps the speed back to 0.065 with a data text, or 0.05 without. From 0.05 the creep
      // below reaches the 0.13 cap after (0.13 - 0.05) × 70 = 5.6 s.
      if(Input.GetMouseButtonUp(0)){
        if(levelData.myDataText!=null){
          ObstacleMoveSpeed = 0.065f;
        }
        else{
          ObstacleMoveSpeed = 0.05f;
        }
      }
      ObstacleMoveSpeed += Time.deltaTime/70;
      ObstacleMoveSpeed = Mathf.Clamp(ObstacleMoveSpeed,0.05f,0.13f);
			// A right-click ends the round directly, without the GameOver and Damage posts that
			// Player.Die sends.
			if(Input.GetMouseButtonUp(1)){
        CurrentGameState = GameState.Over;
			}
		}
    else if(CurrentGameState == GameState.Pause){
    }
    else if(CurrentGameState == GameState.Over){
    }
    if(CurrentGameState == GameState.Start){
			InstantiationNextLeveItem();
		}
	}

  void InstantiationNextLeveItem(){
    // The first chunk may add one extra: item 2 below 0.1 (10%), a soul up to 0.15 (5%), larvae up
    // to 0.29 (14%), and nothing the other 71% of the time.
    if(lastLevelInitTime < 0){
      // Chunk type is 0 to 4, since Random.Range's int overload excludes 5.
      gamePool.InitializeLevel(randomLevel.CreatLevel(UnityEngine.Random.Range(0,5)));
      gamePool.InitSceneItmes(1,new Vector3(0.5f,0f,0f));
      float randomNum = UnityEngine.Random.value;
      if(randomNum<0.1f){
        gamePool.InitSceneItmes(2,new Vector3(0.5f,0f,0f));
      }
      else if(randomNum < 0.15f)
      {
        gamePool.InitializeSoul(new Vector3(0.5f,0f,0f));
      }
      else if(randomNum < 0.29f)
      {
        gamePool.InitializeLarvae(new Vector3(0.5f,0f,0f));
      }
      lastLevelInitTime = Time.time;
    }
    else if(lastLevelInitTime > 0 && lastLevelInitTime+nextLevelTimeInterval < Time.time ){
      gamePool.InitializeLevel(randomLevel.CreatLevel(UnityEngine.Random.Range(0,5)));
      gamePool.InitSceneItmes(1,new Vector3(0.5f,0f,0f));
      if(UnityEngine.Random.value<0.2f){
        gamePool.InitSceneItmes(2,new Vector3(0.5f,0f,0f));
      }
      lastLevelInitTime = Time.time;
    }
  }
  void LateUpdate(){
    if(CurrentGameState != GameState.Start)
      return;
    int i = 0;
    // Manual index so RemoveAt skips nothing: i advances only when the current event stays in the
    // list.
    while(i < postionEventList.Count){
      postionEventList[i].time -= Time.deltaTime;
      if(postionEventList[i].time < 0){
        // An expired event's position becomes the shared RoleX/RoleY. If several expire in one
        // frame, the last one in the list wins.
        PlayerPrefs.SetFloat("RoleX",postionEventList[i].position.x);
        PlayerPrefs.SetFloat("RoleY",postionEventList[i].position.y);
        postionEventList.RemoveAt(i);
      }
      else{
        i++;
      }
    }
    SetScore();
  }
  void SetScore(){
    lervaCount_Text.Text = lervaCount.ToString();
    if(score_text != null){
      score_text.Text = score.ToString();
    }
    // bestScore is static and held in memory only. Nothing here writes it to PlayerPrefs.
    if(score > bestScore){
      bestScore = score;
    }
    gameOverUI_score_text.Text = score.ToString();
    bestScore_text.Text = bestScore.ToString();
  }
  // The round's score and larvae are cleared here: the statics outlive the round.
  void Restart(){
    CurrentGameState = GameState.Ready;
    score = 0;
    lervaCount = 0;
    NotificationCenter.DefaultCenter().PostNotification(this, "RestartGame");
  }
}
