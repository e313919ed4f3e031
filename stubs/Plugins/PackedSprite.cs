// Stand-in for the sprite plugin's PackedSprite. There is no art: it remembers the clip it plays. A
// named clip stands at its first frame; the default animation (Play()) has run past it. A clip
// played with PlayAndDestroyOnFinish has no frames, so it finishes, and the object goes, at once.
using UnityEngine;

public class PackedSprite : MonoBehaviour {
  public Color color;
  public string playing;
  int frame;

  public void Play() {
    playing = "default";
    frame = 1;
  }
  public void Play(string name) {
    playing = name;
    frame = 0;
  }
  public void PlayOnce(string name) { Play(name); }
  public void PlayAndDestroyOnFinish(string name) {
    Play(name);
    Destroy(gameObject);
  }
  public int GetCurrentFrame() { return frame; }
}
