// The start: builds the scene and plays it frame by frame (1/60 s) with the commands read from
// standard input, one a line: tap, wait SECONDS, restart. With no input it plays a short scripted
// round. It prints the game's own log lines and, once a second of game time, a status line.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program {
  // A round that takes a larva, passes a column and dies on the next column's fence.
  static readonly string[] Round = { "wait 0.87", "tap", "wait 0.9", "tap", "wait 0.9", "tap", "wait 0.9", "tap", "wait 0.9", "tap",
    "wait 0.9", "tap", "wait 0.9", "tap", "wait 0.9", "tap", "wait 2", "restart", "wait 1" };
  static Scene scene;
  static int frames;

  public static void Main() {
    List<string> commands = new List<string>();
    if (Console.IsInputRedirected) {
      for (string line = Console.ReadLine(); line != null; line = Console.ReadLine()) {
        if (line.Trim() != "") commands.Add(line.Trim());
      }
    }
    if (commands.Count == 0) commands.AddRange(Round);
    scene = Scene.Build();
    foreach (string command in commands) {
      string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
      if (words[0] == "tap") Step(true);
      else if (words[0] == "wait") {
        int count = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60);
        for (int i = 0; i < count; i++) Step(false);
      } else if (words[0] == "restart") NotificationCenter.DefaultCenter().PostNotification(null, "Restart");
      else Console.WriteLine("unknown command: " + command);
    }
  }

  static void Step(bool tap) {
    Host.Frame(tap);
    if (++frames % 60 == 0) {
      Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0:F0}s] state {1}, score {2}, larvae {3}, speed {4:F3}, butterfly y {5:F2}",
        Time.time, GameControll.CurrentGameState, GameControll.score, GameControll.lervaCount, GameControll.ObstacleMoveSpeed, scene.player.transform.position.y));
    }
  }
}
