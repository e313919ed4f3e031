/*
 * Checks the level layout: the spacing of 3 and length of 45 that GameControll takes on the first
 * frame. It also checks that each of the five chunk types gives seven columns, 3 units apart, with
 * heights inside -17 to 17.
 */
using UnityEngine;
using Xunit;

// The scene is one process-wide world, as in Unity: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests {
  [Fact]
  public void GameControllStartsFromRandomLevelsSpacing() {
    Scene.Build();
    Host.Frame();
    Assert.Equal(3f, GameControll.XSpacing);
    Assert.Equal(45f, GameControll.sceneLength);
  }

  [Fact]
  public void EachChunkTypeHasItsColumnsSpacedAndInsideTheHeights() {
    Scene scene = Scene.Build();
    Host.Frame();
    RandomLevel level = scene.game.GetComponent<RandomLevel>();
    for (int type = 0; type < 5; type++) {
      var columns = level.CreatLevel(type);
      Assert.Equal(7, columns.Count);
      for (int i = 0; i < columns.Count; i++) {
        Assert.Equal(i * 3f, columns[i].x);
        Assert.InRange(columns[i].y, -17f, 17f);
      }
    }
  }
}
