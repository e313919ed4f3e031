using System;
using System.IO;
using UnityEngine;

// Plays the scene on: frames for some seconds, and what the game logs meanwhile.
static class Play {
  public static void Wait(float seconds) {
    for (float end = Time.time + seconds; Time.time < end; ) Host.Frame();
  }

  // The object that GamePool placed last under levelMoveObj.
  public static Transform Spawned(Scene scene) {
    return scene.level.GetChild(scene.level.childCount - 1);
  }

  public static string Logged(Action action) {
    StringWriter log = new StringWriter();
    TextWriter console = Console.Out;
    Console.SetOut(log);
    try {
      action();
    } finally {
      Console.SetOut(console);
    }
    return log.ToString();
  }
}
