// Stand-in for Unity's value types and maths: Vector3, Vector2, Quaternion, Color, Mathf, Random and
// AnimationCurve (keys joined by straight lines).
namespace UnityEngine {
  public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    public static Vector3 operator *(float d, Vector3 a) { return a * d; }
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
      t = Mathf.Clamp(t, 0, 1);
      return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
  }

  public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
  }

  public struct Quaternion {
    /// <summary>
    /// This gives all four parts zero, unlike Unity's identity, whose w is 1.
    /// </summary>
    public static Quaternion identity { get { return new Quaternion(); } }
  }

  public struct Color {
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static Color Lerp(Color from, Color to, float t) {
      t = Mathf.Clamp(t, 0, 1);
      return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
    }
  }

  public static class Mathf {
    public const float PI = (float)System.Math.PI;
    public static float Abs(float f) { return System.Math.Abs(f); }
    public static int CeilToInt(float f) { return (int)System.Math.Ceiling(f); }
    public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
    public static float Cos(float f) { return (float)System.Math.Cos(f); }
    public static float PingPong(float t, float length) {
      float m = t % (length * 2);
      return length - Abs(m - length);
    }
  }

  public static class Random {
    /// <summary>
    /// The generator is seeded with 1 and reseeded by Host.Reset, so each run draws the same
    /// numbers, unlike Unity, which starts from a varying seed.
    /// </summary>
    internal static System.Random generator = new System.Random(1);
    public static float value { get { return (float)generator.NextDouble(); } }
    public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
    public static Vector3 insideUnitSphere {
      get {
        Vector3 v;
        do { v = new Vector3(value * 2 - 1, value * 2 - 1, value * 2 - 1); } while (v.x * v.x + v.y * v.y + v.z * v.z > 1);
        return v;
      }
    }
  }

  public struct Keyframe {
    public float time, value;
    public Keyframe(float time, float value) { this.time = time; this.value = value; }
  }

  public class AnimationCurve {
    readonly Keyframe[] keys;
    public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
    public float Evaluate(float time) {
      if (time <= keys[0].time) return keys[0].value;
      for (int i = 1; i < keys.Length; i++) {
        if (time <= keys[i].time) {
          Keyframe a = keys[i - 1], b = keys[i];
          return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
        }
      }
      return keys[keys.Length - 1].value;
    }
  }
}
