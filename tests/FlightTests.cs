/*
 * Drives the butterfly through frames and checks its flight and its contacts. A tap lifts it and
 * it then falls, and the Over state with zero obstacle speed holds it still. Position events that
 * fall due are drained into the RoleX preference. Touching a larva, a score column, a soul or a
 * sickle changes the counters, the stored RoleX and the sprite shown. Each test builds a fresh
 * scene and steps it with Host.Frame, whose true argument is the frame that starts the round.
 */
using UnityEngine;
using Xunit;

public class FlightTests {
  static float Y(Scene scene) { return scene.player.transform.position.y; }

  [Fact]
  public void TapClimbsThenFallsAndAtSpeedZeroHolds() {
    Scene scene = Scene.Build();
    Host.Frame();
    Host.Frame(true);
    // The start height is read after the tap frame, so the rise measured is that tap's climb.
    float start = Y(scene);
    Play.Wait(0.45f);
    float top = Y(scene);
    Assert.True(top > start + 0.2f);
    Play.Wait(0.3f);
    Assert.True(Y(scene) < top);
    // Over and a zero obstacle speed are set together by hand, so the hold is checked without a
    // death.
    GameControll.CurrentGameState = GameState.Over;
    GameControll.ObstacleMoveSpeed = 0;
    float held = Y(scene);
    Play.Wait(1);
    Assert.Equal(held, Y(scene));
  }

  [Fact]
  public void PositionEventsDueInTheSameFrameAllLeaveTheList() {
    Scene scene = Scene.Build();
    Host.Frame(true);
    // Both events fall due after 0.01 seconds; one frame must remove both, and RoleX ends at the x
    // of the last one added, 2.
    scene.game.postionEventList.Add(new PositionEvent(new Vector3(1, 0, 0), 0.01f));
    scene.game.postionEventList.Add(new PositionEvent(new Vector3(2, 0, 0), 0.01f));
    Host.Frame();
    Assert.Empty(scene.game.postionEventList);
    Assert.Equal(2, PlayerPrefs.GetFloat("RoleX"));
  }

  // Puts the butterfly on an object for one frame, then takes it away.
  static void Touch(Scene scene, Transform other) {
    scene.player.transform.position = other.position;
    Host.Frame();
    // Parking it far off at (-10, 30) keeps the following frames from touching the same object
    // again.
    scene.player.transform.position = new Vector3(-10, 30, 0);
    Host.Frame();
  }

  [Fact]
  public void ContactsWithLarvaColumnSoulAndEnemy() {
    Scene scene = Scene.Build();
    Host.Frame();
    scene.pool.InitializeLarvae(new Vector3(-100, 400, 0));
    Transform larva = Play.Spawned(scene);
    Host.Frame();
    // Before the round starts the touch counts nothing; after the tap frame the same touch counts
    // one larva and deactivates it.
    Touch(scene, larva);
    Assert.Equal(0, GameControll.lervaCount);
    Host.Frame(true);
    Touch(scene, larva);
    Assert.Equal(1, GameControll.lervaCount);
    Assert.False(larva.gameObject.activeSelf);

    scene.pool.InitializeScoreCheckCollider(new Vector3(-100, 600, 0));
    Transform column = Play.Spawned(scene);
    Host.Frame();
    scene.player.transform.position = column.position + new Vector3(0, 0.1f, 0);
    Host.Frame();
    Assert.Equal(1, GameControll.score);
    // One column passed lifts the score to 1 and sceneLength from 45 to 45 + 3/13, and destroys
    // the column, so Unity's null test holds.
    Assert.Equal(45 + 3f / 13, GameControll.sceneLength, 4);
    Assert.True(column == null);

    scene.pool.InitializeSoul(new Vector3(-100, 800, 0));
    Transform soul = Play.Spawned(scene);
    scene.pool.InitSceneItmes(2, new Vector3(-100, 1000, 0));
    Transform sickle = Play.Spawned(scene);
    Host.Frame();
    Vector3 soulAt = soul.position;
    Touch(scene, soul);
    float soulTime = Time.time;
    // RoleX reaches the soul's x only between 0.4 and 0.5 seconds after the touch.
    Play.Wait(0.4f);
    Assert.NotEqual(soulAt.x, PlayerPrefs.GetFloat("RoleX"));
    Play.Wait(0.1f);
    Assert.Equal(soulAt.x, PlayerPrefs.GetFloat("RoleX"));
    Touch(scene, sickle);
    // Soon after a soul a sickle does not bring up ButterflyMin; once 5.3 seconds from the soul
    // touch have passed, it shows ButterflyMin playing overMin.
    Assert.Null(GameObject.Find("ButterflyMin"));
    Play.Wait(soulTime + 5.3f - Time.time);
    Touch(scene, sickle);
    Assert.Equal("overMin", GameObject.Find("ButterflyMin").GetComponent<PackedSprite>().playing);
  }
}
