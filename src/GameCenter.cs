/*
 * Wraps Unity's Social API. Start authenticates the local user, reports the first score
 * achievement if the static score is already 20 or more, and registers for GameOver. On GameOver,
 * each fixed score and larvae threshold that was reached is reported as 100 percent, so one game
 * can report several achievements. The other methods log callback results or open the platform UI,
 * using ids supplied by the caller.
 */
using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;

public class GameCenter : MonoBehaviour {

	static private Action<IScore[]> OnScoresLoadHandle;
	// Use this for initialization
	void Start () {
		// Authentication finishes later, through HandleAuthenticated, which only logs the result.
		// The code below does not wait for it.
		Social.localUser.Authenticate (HandleAuthenticated);
    // score is static, so this reads whatever the last round left in the same session.
    if(GameControll.score >= 20){
      ReportProgress("com.lordano.flagflythu.10",100);
    }
    NotificationCenter.DefaultCenter().AddObserver(this, "GameOver");
	}
	void HandleAuthenticated(bool success) {
		Debug.Log ("*** HandleAuthenticated: success = " + success);
	}
	void HandleFriendsLoaded (bool success) {
		Debug.Log ("*** HandleFriendsLoaded: success = " + success);
	}
		
	void HandleAchievementsLoaded (IAchievement[] achievements) {
		Debug.Log ("*** HandleAchievementsLoaded");
		
		// Writes one tab-indented line per achievement: id, percent, completed flag and last
		// report date.
		foreach (IAchievement achievement in achievements) {
			Debug.Log ("\t" +
				achievement.id + " " +
				achievement.percentCompleted + " " +
				achievement.completed + " " +
				achievement.lastReportedDate);
		}
	}
	
	void HandleAchievementDescriptionsLoaded (IAchievementDescription[] achievementDescriptions) {
		Debug.Log ("*** HandleAchievementDescriptionsLoaded");
		
		foreach (IAchievementDescription achievementDescription in achievementDescriptions) {
			Debug.Log ("\t" +
				achievementDescription.id + " " +
				achievementDescription.title + " " +
				achievementDescription.achievedDescription + " " +
				achievementDescription.unachievedDescription + " " +
				achievementDescription.hidden + " " +
				achievementDescription.points);
		}
	}
	
	
	/// <summary>
	/// progress is a percentage. GameOver always passes 100, which marks the achievement complete.
	/// </summary>
	public void ReportProgress(string achievementId, double progress) {
		Debug.Log ("*** ReportProgress: " +
			"achievementId = " + achievementId + ", " +
			"progress = " + progress);
		Social.ReportProgress(achievementId, progress, HandleProgressReported);
	}
	
	void HandleProgressReported (bool success) {
		Debug.Log ("*** HandleProgressReported: success = " + success);
	}
	public void ShowAchievements () {
		Debug.Log ("*** ShowAchievements");
		
		Social.ShowAchievementsUI ();
	}
  void GameOver(){
    // Each threshold is checked on its own. Example: a score of 150 reports the 20, 60, 100 and
    // 140 tiers in one call.
    if(GameControll.score >= 20){
      ReportProgress("com.lordano.flagflythu.10",100);
    }
    if(GameControll.score >= 60){
      ReportProgress("com.lordano.flagflythu.20",100);
    }
    if(GameControll.score >= 100){
      ReportProgress("com.lordano.flagflythu.30",100);
    }
    if(GameControll.score >= 140){
      ReportProgress("com.lordano.flagflythu.40",100);
    }
    if(GameControll.score >= 200){
      ReportProgress("com.lordano.flagflythu.50",100);
    }
    
    // Same pattern for larvae collected: 12 larvae report the 5 and 10 tiers.
    if(GameControll.lervaCount >= 5){
      ReportProgress("com.lordano.flagflythu.60",100);
    }
    if(GameControll.lervaCount >= 10){
      ReportProgress("com.lordano.flagflythu.70",100);
    }
    if(GameControll.lervaCount >= 15){
      ReportProgress("com.lordano.flagflythu.80",100);
    }
    if(GameControll.lervaCount >= 20){
      ReportProgress("com.lordano.flagflythu.90",100);
    }
    if(GameControll.lervaCount >= 25){
      ReportProgress("com.lordano.flagflythu.100",100);
    }
  }
	public void ReportScore(string leaderboardId, long score) {
		Debug.Log("*** ReportScore: " +
								"leaderboardId = " + leaderboardId + ", " +
								"score = " + score);

		// Social.ReportScore takes the score first and the board id second, the reverse of this
		// method's parameter order.
		Social.ReportScore(score, leaderboardId, HandleScoreReported);
	}
	
	public void HandleScoreReported(bool success) {
		Debug.Log ("*** HandleScoreReported: success = " + success);
	}

	public void ShowLeaderboard() {
    Debug.Log("*** ShowLeaderboard");
    Social.ShowLeaderboardUI ();
  }
  public void GetUserLoadScores(string leaderboardId){
    Social.LoadScores(leaderboardId, HandleScoresLoaded);
  }

  /// <summary>
  /// Static, and it returns before logging anything when the array is null or empty.
  /// </summary>
  static void HandleScoresLoaded(IScore[] scores) {
    if(scores == null || scores.Length == 0)
      return;
    Debug.Log ("*** HandleScoresLoaded");

    Debug.Log("Total scores: " + scores.Length);
    foreach (IScore score in scores) {
      Debug.Log ("\t" + score);
    }
  }
}
