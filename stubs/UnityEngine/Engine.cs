// Stand-in for the rest of the engine that the scripts call: clock, input, screen, settings, log,
// device, renderer and material (they keep what is set on them), animation (it remembers the clip
// that plays), camera, GUI texture, colliders (a box size for the host's overlap test), assets and
// audio (a device: playing a clip only logs it).
using System.Collections.Generic;

namespace UnityEngine {
  public static class Time {
    public static float time { get; internal set; }
    public static float deltaTime { get; internal set; }
    public static float fixedTime { get; internal set; }
  }

  public static class Input {
    public static bool GetMouseButtonUp(int button) { return Host.released[button]; }
  }

  public static class Screen {
    public static int width { get; set; } = 640;
    public static int height { get; set; } = 960;
  }

  /// <summary>
  /// Values live only in memory and Host.Reset clears them, unlike Unity, which keeps them on disk
  /// between runs.
  /// </summary>
  public static class PlayerPrefs {
    internal static readonly Dictionary<string, float> values = new Dictionary<string, float>();
    public static float GetFloat(string key) { return values.TryGetValue(key, out float v) ? v : 0f; }
    public static void SetFloat(string key, float value) { values[key] = value; }
  }

  public static class Debug {
    public static void Log(object message) { System.Console.WriteLine(message); }
  }

  public static class SystemInfo {
    public static string deviceModel { get; set; } = "PC";
  }

  public class Renderer : Component {
    Material shared;
    public bool enabled = true;
    public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
    public Material material { get { return shared ?? (shared = new Material()); } }
    internal override Component Copy() {
      Renderer copy = (Renderer)base.Copy();
      copy.shared = new Material(material);
      return copy;
    }
  }

  public class Material {
    readonly Dictionary<string, object> properties;
    readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
    public Material() { properties = new Dictionary<string, object>(); }
    public Material(Material source) { properties = new Dictionary<string, object>(source.properties); }
    public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
    public bool HasProperty(string name) { return properties.ContainsKey(name); }
    public void SetColor(string name, Color value) { properties[name] = value; }
    public Color GetColor(string name) { return properties.TryGetValue(name, out object v) ? (Color)v : new Color(); }
    public void SetFloat(string name, float value) { properties[name] = value; }
    public float GetFloat(string name) { return properties.TryGetValue(name, out object v) ? (float)v : 0f; }
    public void SetTexture(string name, Texture value) { properties[name] = value; }
    public Texture GetTexture(string name) { return properties.TryGetValue(name, out object v) ? (Texture)v : null; }
    public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
    public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 v) ? v : new Vector2(); }
  }

  public class AnimationState {
    public float speed = 1;
  }

  public class Animation : Behaviour {
    Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
    string playing;
    public bool isPlaying { get { return playing != null; } }
    public bool Play() { return Play("default"); }
    /// <summary>
    /// Any name plays and the clip never ends, unlike Unity, where Play returns false for a clip
    /// the component lacks and isPlaying turns false once a clip finishes.
    /// </summary>
    public bool Play(string animation) { playing = animation; return true; }
    public void CrossFade(string animation) { playing = animation; }
    public bool IsPlaying(string name) { return playing == name; }
    public AnimationState this[string name] {
      get {
        if (!states.ContainsKey(name)) states[name] = new AnimationState();
        return states[name];
      }
    }
    internal override Component Copy() {
      Animation copy = (Animation)base.Copy();
      copy.states = new Dictionary<string, AnimationState>();
      return copy;
    }
  }

  public class Camera : Behaviour {
    /// <summary>
    /// This takes the first live object with a Camera, whatever its tag, unlike Unity, which looks
    /// for an enabled camera tagged MainCamera.
    /// </summary>
    public static Camera main {
      get {
        foreach (GameObject go in Host.objects) {
          Camera c = go.GetComponent<Camera>();
          if (c != null && Host.Live(go)) return c;
        }
        return null;
      }
    }
  }

  public class GUITexture : Behaviour {
    public Color color;
  }

  public class Collider : Component {
    public Vector3 size = new Vector3(1, 1, 1);
  }

  public class WaitForSeconds {
    internal readonly float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
  }

  public class AudioClip : Object {
    public string name;
  }

  public class Texture : Object {
    public string name;
  }

  public class TextAsset : Object {
  }

  public class AudioSource : Behaviour {
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) {
      Debug.Log("sound " + clip.name + " at volume " + volume);
    }
  }
}
