/*
 * Checks how GamePool places objects under the level root and takes them back. The first chunk
 * puts out seven ScoreCheckColumn children, and a second chunk arrives between 14.8 and 15.1
 * seconds later. Larvae, flowers and souls moved far enough left go inactive and are the same
 * objects handed out on the next request.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PoolTests {
  static GameObject[] Children(Scene scene, string name) {
    return Enumerable.Range(0, scene.level.childCount).Select(i => scene.level.GetChild(i).gameObject).Where(g => g.name == name).ToArray();
  }

  static GameObject At(Scene scene, string name, float x) {
    // Single throws unless exactly one active child of that name sits at that local x, so each
    // lookup pins one spawned object.
    return Children(scene, name).Single(g => g.activeSelf && g.transform.localPosition.x == x);
  }

  [Fact]
  public void FirstChunkPlacesItsColumnsAndTheNextComesFifteenSecondsLater() {
    Scene scene = Scene.Build();
    scene.player.transform.localPosition = new Vector3(-50, 0, 0);
    Host.Frame(true);
    Host.Frame();
    Assert.Equal(7, Children(scene, "ScoreCheckColumn").Length);
    // Column 1 sits at world x 0.3 plus one 3-unit spacing scaled by Scene.LevelScale, compared to
    // two decimals.
    Assert.Equal(new Vector3(0.3f + Scene.LevelScale * 3, 0, 0).x, Children(scene, "ScoreCheckColumn")[1].transform.position.x, 2);
    Play.Wait(14.8f);
    Assert.Equal(7, Children(scene, "ScoreCheckColumn").Length);
    Play.Wait(0.3f);
    Assert.Equal(14, Children(scene, "ScoreCheckColumn").Length);
  }

  [Fact]
  public void LarvaPastTheLeftEdgeGoesBackToThePoolAndIsHandedOutAgain() {
    Scene scene = Scene.Build();
    Host.Frame();
    scene.pool.InitializeLarvae(new Vector3(2, 0, 0));
    GameObject larva = At(scene, "Larva", 2);
    Host.Frame();
    Assert.True(larva.activeSelf);
    // A larva goes back at x -23, while a flower already goes back at -6.
    larva.transform.position = new Vector3(-23, 0, 0);
    Host.Frame();
    Assert.False(larva.activeSelf);
    scene.pool.InitializeLarvae(new Vector3(3, 0, 0));
    Assert.Same(larva, At(scene, "Larva", 3));
  }

  [Fact]
  public void FlowerAndSoulGoBackToTheirPools() {
    Scene scene = Scene.Build();
    Host.Frame();
    scene.pool.InitSceneItmes(1, new Vector3(2, 0, 0));
    scene.pool.InitializeSoul(new Vector3(2, 0, 0));
    GameObject flower = At(scene, "Flower", 2), soul = At(scene, "Soul", 2);
    Host.Frame();
    flower.transform.position = new Vector3(-6, 0, 0);
    soul.transform.position = new Vector3(-23, 0, 0);
    Host.Frame();
    Assert.False(flower.activeSelf);
    Assert.False(soul.activeSelf);
    scene.pool.InitSceneItmes(1, new Vector3(3, 0, 0));
    scene.pool.InitializeSoul(new Vector3(3, 0, 0));
    Assert.Same(flower, At(scene, "Flower", 3));
    Assert.Same(soul, At(scene, "Soul", 3));
  }
}
