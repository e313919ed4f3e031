/*
 * Plays one round from Ready through Start and Over and back to Ready, and checks
 * NotificationCenter delivery. The round test taps to start, sets a score of 60 and five larvae,
 * and touches a sickle. It then checks the logged markers, the game-over texts and the timing of
 * blur and panels. Finally it checks that the Restart notification clears everything the round set
 * up.
 */
using UnityEngine;
using Xunit;

public class RoundTests {
  [Fact]
  public void TapStartsTheRoundDeathEndsItAndRestartReadiesTheNext() {
    Scene scene = Scene.Build();
    Assert.DoesNotContain("flagflythu.10,", Play.Logged(() => Host.Frame()));
    Renderer title = GameObject.Find("GameName").renderer;
    Assert.Equal(GameState.Ready, GameControll.CurrentGameState);
    Host.Frame(true);
    Assert.Equal(GameState.Start, GameControll.CurrentGameState);
    Assert.False(title.enabled);
    Assert.NotNull(GameObject.Find("ScoreCheckColumn"));

    GameControll.score = 60;
    GameControll.lervaCount = 5;
    scene.pool.InitSceneItmes(2, new Vector3(-100, 1000, 0));
    Transform sickle = Play.Spawned(scene);
    Host.Frame();
    scene.player.transform.position = sickle.position;
    // Logging is captured around the death frame alone, so the marker checks below belong to that
    // frame.
    string log = Play.Logged(() => Host.Frame());
    Assert.Equal(GameState.Over, GameControll.CurrentGameState);
    Assert.Contains("flagflythu.20,", log);
    Assert.Contains("flagflythu.60,", log);
    Assert.DoesNotContain("flagflythu.30,", log);
    Assert.Equal("60", scene.game.gameOverUI_score_text.Text);
    Assert.Equal("60", scene.game.bestScore_text.Text);
    // Blur turns on between 0.4 and 0.6 seconds after death, and the panels appear between 0.6 and
    // 1.1 seconds.
    Play.Wait(0.4f);
    Assert.False(Globals.blur);
    Play.Wait(0.2f);
    Assert.True(Globals.blur);
    Assert.False(scene.gameOver.myPanel.gameObject.activeSelf);
    Play.Wait(0.5f);
    Assert.True(scene.gameOver.myPanel.gameObject.activeSelf && scene.gameOver.gearPanel.gameObject.activeSelf);
    Assert.Equal(0, GameControll.ObstacleMoveSpeed);
    Assert.NotNull(GameObject.Find("ButterflyMin"));

    NotificationCenter.DefaultCenter().PostNotification(null, "Restart");
    // One frame after Restart is enough for state, panel, blur, spawned objects, counters and
    // title to be back as at Ready.
    Host.Frame();
    Assert.Equal(GameState.Ready, GameControll.CurrentGameState);
    Assert.False(scene.gameOver.myPanel.gameObject.activeSelf);
    Assert.False(Globals.blur);
    Assert.Null(GameObject.Find("ButterflyMin"));
    Assert.Null(GameObject.Find("ScoreCheckColumn"));
    Assert.Equal(0, GameControll.score);
    Assert.Equal(0, GameControll.lervaCount);
    Assert.True(title.enabled);
  }

  class Listener : MonoBehaviour {
    public int heard;
    void Ping() { heard++; }
  }

  [Fact]
  public void ObserversHearTheirSenderOnlyUntilRemoved() {
    Scene scene = Scene.Build();
    NotificationCenter center = NotificationCenter.DefaultCenter();
    Listener mine = new GameObject("Mine").AddComponent<Listener>();
    Listener all = new GameObject("All").AddComponent<Listener>();
    // mine hears only posts from the player and all hears posts from any sender, so the two posts
    // give 1 and 2.
    center.AddObserver(mine, "Ping", scene.player);
    center.AddObserver(all, "Ping");
    center.PostNotification(scene.game, "Ping");
    center.PostNotification(scene.player, "Ping");
    Assert.Equal(1, mine.heard);
    Assert.Equal(2, all.heard);
    center.RemoveObserver(all, "Ping");
    UnityEngine.Object.Destroy(mine.gameObject);
    // The frame lets the destroy take effect; the next post from the player must leave all at 2
    // and must not throw on the destroyed listener.
    Host.Frame();
    center.PostNotification(scene.player, "Ping");
    Assert.Equal(2, all.heard);
  }
}
