/*
 * Checks scene scripts driven by frames and notifications. These are obstacles that start moving
 * by the stored RoleX, and the ad view's key and placement by device model. They also cover scores
 * read back through the game center, scrolling and texture changes of the scenery, fade and damage
 * tweens, and the flower bloom and item glow. Post sends a notification with a null sender.
 */
using UnityEngine;
using Xunit;

public class SceneScriptTests {
  static void Post(string name) { NotificationCenter.DefaultCenter().PostNotification(null, name); }

  [Fact]
  public void ObstaclesMoveOnceRoleXPassesThem() {
    Scene scene = Scene.Build();
    // The player is parked off at (-10, 30) so it touches nothing spawned at the origin.
    scene.player.transform.position = new Vector3(-10, 30, 0);
    Host.Frame();
    scene.pool.InitSceneItmes(2, new Vector3(0, 0, 0));
    Transform sickle = Play.Spawned(scene);
    Play.Wait(0.3f);
    // The sickle stays unrotated until RoleX is set to 100, then turns within 0.3 seconds.
    Assert.Equal(0, sickle.localEulerAngles.z);
    PlayerPrefs.SetFloat("RoleX", 100);
    scene.pool.InitializeScoreCheckCollider(new Vector3(0, 0, 0));
    Transform column = Play.Spawned(scene);
    Play.Wait(0.3f);
    Assert.True(sickle.localEulerAngles.z > 0);
    Transform upper = column.GetChild(1), bottom = column.GetChild(2);
    Animation fence = column.GetChild(0).GetComponent<Animation>();
    // The column's upper part starts at 0.9 with the fence stopped; after RoleX goes back to 0,
    // both parts close into 0.4 to 0.85 either side within a second and the fence plays.
    Assert.Equal(0.9f, upper.localPosition.y);
    Assert.False(fence.isPlaying);
    PlayerPrefs.SetFloat("RoleX", 0);
    Play.Wait(1);
    Assert.InRange(upper.localPosition.y, 0.4f, 0.85f);
    Assert.InRange(bottom.localPosition.y, -0.85f, -0.4f);
    Assert.True(fence.isPlaying);
  }

  [Fact]
  public void AdKeyFollowsTheDeviceAndItsAnswerReachesOnlyAnEnabledListener() {
    Scene.Build();
    SystemInfo.deviceModel = "iPad4,1";
    AdMoGoView view = GameObject.Find("AdMoGo").GetComponent<AdMoGoView>();
    // With the model iPad4,1 the view takes the iPad key and places itself at left 157, top 910,
    // and the listener logs the failed ad.
    Assert.Contains("adMoGoDidFailToReceiveAd event with error: no ad to show", Play.Logged(() => Host.Frame()));
    Assert.Equal("MOGO_IPAD_APP_KEY", view.appId);
    Assert.Equal(157, view.left);
    Assert.Equal(910, view.top);
    GameObject.Find("AdMoGoManager").GetComponent<AdMoGoEventListener>().enabled = false;
    view.enabled = false;
    // With the listener disabled, re-enabling the view logs nothing.
    Assert.Equal("", Play.Logged(() => view.enabled = true));

    Scene.Build();
    Host.Frame();
    // A rebuilt scene gives the iPhone key, so the iPad model does not carry over.
    Assert.Equal("MOGO_IPHONE_APP_KEY", GameObject.Find("AdMoGo").GetComponent<AdMoGoView>().appId);
  }

  [Fact]
  public void LoadedScoresAreThoseReportedToTheBoard() {
    Scene.Build();
    Host.Frame();
    GameCenter center = GameObject.Find("GameCenter").GetComponent<GameCenter>();
    center.ReportScore("best", 42);
    // Social keeps reported scores in memory per board, so best lists the 42 while loading other
    // logs nothing.
    Assert.Contains("score 42 on best", Play.Logged(() => center.GetUserLoadScores("best")));
    Assert.Equal("", Play.Logged(() => center.GetUserLoadScores("other")));
  }

  [Fact]
  public void SceneryScrollsShakesGlowsAndChangesTextures() {
    Scene.Build();
    Material ground = GameObject.Find("Ground").renderer.material;
    Material scenery = GameObject.Find("Scenery").renderer.material;
    Host.Frame();
    Host.Frame();
    Assert.Equal(253.4375f, GameObject.Find("Tutorial").transform.localPosition.x);
    // After two frames the camera has moved off z -10, and the title glow reads green 0.8 and
    // alpha 0.65.
    Assert.NotEqual(-10, Camera.main.transform.localPosition.z);
    Color glow = GameObject.Find("GameName").renderer.material.color;
    Assert.Equal(0.8f, glow.g);
    Assert.Equal(0.65f, glow.a, 4);
    Host.Frame(true);
    // The ground offset stays 0 for 2.9 seconds after the tap and is negative by 3.1 seconds.
    Play.Wait(2.9f);
    Assert.Equal(0, ground.GetTextureOffset("_MainTex").x);
    Play.Wait(0.2f);
    Assert.True(ground.GetTextureOffset("_MainTex").x < 0);
    Post("RestartGame");
    float stopped = ground.GetTextureOffset("_MainTex").x;
    Play.Wait(3.1f);
    // The first RestartGame stops the scroll and changes the bump map to bump2 within 3.1 seconds;
    // a second one changes it to bump0.
    Assert.Equal(stopped, ground.GetTextureOffset("_MainTex").x);
    Assert.Equal("bump2", scenery.GetTexture("_BumpMap").name);
    Post("RestartGame");
    Play.Wait(3.1f);
    Assert.Equal("bump0", scenery.GetTexture("_BumpMap").name);
  }

  [Fact]
  public void FadesRunTheirCourse() {
    Scene.Build();
    Host.Frame();
    GUITexture fade = GameObject.Find("Fade").GetComponent<GUITexture>();
    PackedSprite damage = GameObject.Find("Damage").GetComponent<PackedSprite>();
    Post("InImage");
    Post("Damage");
    // InImage has the fade near alpha 0.25 at half a second and at 1 by 2.1 seconds, while Damage
    // has red between 0.5 and 0.6.
    Play.Wait(0.5f);
    Assert.True(fade.enabled);
    Assert.InRange(fade.color.a, 0.2f, 0.3f);
    Assert.InRange(damage.color.r, 0.5f, 0.6f);
    Play.Wait(1.6f);
    Assert.Equal(1, fade.color.a);
    Post("OutImage");
    // OutImage takes alpha through about 0.5 at one second and below 0.1 by 1.9, and disables the
    // texture within 4.4 seconds.
    Play.Wait(1);
    Assert.InRange(fade.color.a, 0.45f, 0.55f);
    Play.Wait(0.9f);
    Assert.InRange(fade.color.a, 0f, 0.1f);
    Play.Wait(2.5f);
    Assert.False(fade.enabled);
  }

  [Fact]
  public void FlowerBloomsOnceAndItemsTakeTheirGlow() {
    Scene scene = Scene.Build();
    Host.Frame();
    scene.pool.InitSceneItmes(1, new Vector3(-40, 400, 0));
    Transform flower = Play.Spawned(scene);
    scene.pool.InitializeLarvae(new Vector3(0, 600, 0));
    Material larva = Play.Spawned(scene).renderer.material;
    larva.SetColor("_Color", new Color(1, 1, 1, 1));
    larva.SetFloat("_GlowColorAlpha", -0.5f);
    Host.Frame();
    // The larva was set to white with glow alpha -0.5; one frame later its red reads 0.8.
    Assert.Equal(0.8f, larva.GetColor("_Color").r, 4);
    for (int i = 0; i < 2; i++) {
      scene.player.transform.position = flower.position;
      Host.Frame();
      scene.player.transform.position = new Vector3(-10, 60, 0);
      Host.Frame();
    }
    // Two touches leave a single child, so the flower blooms only once; that child is gone within
    // 2.1 seconds.
    Assert.Equal(1, flower.childCount);
    Assert.Equal("default", flower.GetComponent<PackedSprite>().playing);
    Play.Wait(2.1f);
    Assert.Equal(0, flower.childCount);
  }
}
