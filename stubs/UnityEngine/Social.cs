// Stand-in for Unity's Social API, a sign-in and leaderboard service that is not here: every call
// answers its callback at once; reported scores are kept in memory, so LoadScores answers with the
// scores reported to that board. The UI calls only log.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
  public static class Social {
    internal static readonly List<IScore> scores = new List<IScore>();
    public static ILocalUser localUser { get; } = new LocalUser();

    public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback(true); }
    public static void ReportScore(long score, string board, Action<bool> callback) {
      scores.Add(new Score { leaderboardID = board, value = score });
      callback(true);
    }
    public static void LoadScores(string leaderboardID, Action<IScore[]> callback) {
      callback(scores.FindAll(s => s.leaderboardID == leaderboardID).ToArray());
    }
    public static void ShowAchievementsUI() { Debug.Log("Social: achievements UI"); }
    public static void ShowLeaderboardUI() { Debug.Log("Social: leaderboard UI"); }

    class LocalUser : ILocalUser {
      public void Authenticate(Action<bool> callback) { callback(true); }
    }

    class Score : IScore {
      public string leaderboardID { get; set; }
      public long value { get; set; }
      public override string ToString() { return "score " + value + " on " + leaderboardID; }
    }
  }
}

namespace UnityEngine.SocialPlatforms {
  public interface ILocalUser {
    void Authenticate(Action<bool> callback);
  }

  public interface IScore {
    string leaderboardID { get; }
    long value { get; }
  }

  public interface IAchievement {
    string id { get; }
    double percentCompleted { get; }
    bool completed { get; }
    DateTime lastReportedDate { get; }
  }

  public interface IAchievementDescription {
    string id { get; }
    string title { get; }
    string achievedDescription { get; }
    string unachievedDescription { get; }
    bool hidden { get; }
    int points { get; }
  }
}
