// Stand-in for the Unity player loop: the plainest host that runs the scripts frame by frame.
// It calls Unity's messages by name (Awake, OnEnable, Start, Update, LateUpdate, OnWillRenderObject,
// OnTriggerEnter, OnDisable), steps coroutines, clones prefabs and tests collider boxes for overlap.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
  public static class Host {
    internal static readonly List<GameObject> objects = new List<GameObject>();
    internal static readonly List<Object> doomed = new List<Object>();
    internal static readonly bool[] released = new bool[3];
    static readonly List<Routine> routines = new List<Routine>();
    static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
    static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

    class Routine {
      public MonoBehaviour owner;
      public IEnumerator body;
      public float resumeAt;
    }

    // Marks an object as a prefab: it is not in the scene and is only a source for Instantiate.
    public static GameObject Prefab(GameObject root) {
      root.asset = true;
      return root;
    }

    // Unloads the scene, as a new start of the player would, and sets the clock and settings back.
    public static void Reset() {
      foreach (GameObject go in objects.ToArray()) {
        if (Live(go) && go.transform.parent == null) Activate(go, false);
        go.destroyed = true;
      }
      objects.Clear();
      doomed.Clear();
      routines.Clear();
      touching.Clear();
      Time.time = Time.fixedTime = Time.deltaTime = 0;
      Screen.width = 640;
      Screen.height = 960;
      SystemInfo.deviceModel = "PC";
      PlayerPrefs.values.Clear();
      Social.scores.Clear();
      Random.generator = new System.Random(1);
    }

    // One frame of 1/60 s; tap releases mouse button 0 in it.
    public static void Frame(bool tap = false) {
      released[0] = tap;
      Time.deltaTime = 1f / 60f;
      Time.time += Time.deltaTime;
      Time.fixedTime = Time.time;
      foreach (MonoBehaviour b in Behaviours()) {
        if (b.awoken) continue;
        b.awoken = true;
        Call(b, "Awake");
        if (b.enabled) Call(b, "OnEnable");
      }
      foreach (MonoBehaviour b in Behaviours()) {
        if (!b.started && b.enabled && Live(b.gameObject)) {
          b.started = true;
          Call(b, "Start");
        }
      }
      Send("Update");
      foreach (Routine r in routines.ToArray()) {
        if (r.owner == null || !Live(r.owner.gameObject)) routines.Remove(r);
        else if (r.resumeAt <= Time.time) Step(r);
      }
      Send("LateUpdate");
      foreach (GameObject go in objects.ToArray()) {
        Renderer renderer = go.GetComponent<Renderer>();
        // This is sent to every live object with an enabled Renderer, seen or not, unlike Unity,
        // which sends it only for objects that a camera renders.
        if (Live(go) && renderer != null && renderer.enabled) go.SendMessage("OnWillRenderObject");
      }
      // Boxes meet without any Rigidbody and only OnTriggerEnter is sent, unlike Unity, where
      // trigger messages need a Rigidbody on one side and OnTriggerStay and OnTriggerExit follow.
      Contacts();
      foreach (Object obj in doomed.ToArray()) Remove(obj);
      doomed.Clear();
      released[0] = false;
    }

    // In the scene and active: what the loop, Find and Camera.main see.
    internal static bool Live(GameObject go) { return go.activeInHierarchy && !go.isAsset; }

    static List<MonoBehaviour> Behaviours() {
      List<MonoBehaviour> live = new List<MonoBehaviour>();
      foreach (GameObject go in objects.ToArray()) {
        if (!Live(go)) continue;
        foreach (Component c in go.components) {
          if (c is MonoBehaviour b) live.Add(b);
        }
      }
      return live;
    }

    static void Send(string message) {
      foreach (MonoBehaviour b in Behaviours()) {
        if (b.started && b.enabled && Live(b.gameObject)) Call(b, message);
      }
    }

    // Calls the method of that name, public or private, with the value where it takes one.
    internal static void Call(Component target, string name, object value = null) {
      if (target.dead) return;
      if (!methods.TryGetValue((target.GetType(), name), out MethodInfo method)) {
        for (System.Type t = target.GetType(); t != null && method == null; t = t.BaseType) {
          foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
            if (m.Name == name && m.GetParameters().Length <= 1) { method = m; break; }
          }
        }
        methods[(target.GetType(), name)] = method;
      }
      // A missing method is passed over in silence; for SendMessage this differs from Unity, which
      // by default logs an error when no component on the object has the method.
      if (method == null) return;
      try {
        method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
      } catch (TargetInvocationException e) {
        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
      }
    }

    // OnEnable or OnDisable for the awake, enabled behaviours of an object and its active children.
    internal static void Activate(GameObject go, bool on) {
      foreach (Component c in go.components.ToArray()) {
        if (c is MonoBehaviour b && b.awoken && b.enabled) Call(b, on ? "OnEnable" : "OnDisable");
      }
      foreach (Transform child in go.transform.children.ToArray()) {
        if (child.gameObject.activeSelf) Activate(child.gameObject, on);
      }
    }

    internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
      Routine r = new Routine { owner = owner, body = body };
      routines.Add(r);
      Step(r);
    }

    static void Step(Routine r) {
      if (!r.body.MoveNext()) routines.Remove(r);
      else r.resumeAt = r.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
    }

    // New overlaps of collider boxes call OnTriggerEnter(other) on both objects, once their
    // scripts have started.
    static void Contacts() {
      List<Collider> colliders = new List<Collider>();
      foreach (GameObject go in objects) {
        Collider c = go.GetComponent<Collider>();
        if (c != null && Live(go) && go.components.TrueForAll(b => b is not MonoBehaviour || b.started)) colliders.Add(c);
      }
      HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
      for (int i = 0; i < colliders.Count; i++) {
        for (int j = i + 1; j < colliders.Count; j++) {
          Collider a = colliders[i], b = colliders[j];
          Vector3 pa = a.transform.position, pb = b.transform.position;
          if (Mathf.Abs(pa.x - pb.x) * 2 > a.size.x + b.size.x || Mathf.Abs(pa.y - pb.y) * 2 > a.size.y + b.size.y
              || Mathf.Abs(pa.z - pb.z) * 2 > a.size.z + b.size.z) continue;
          now.Add((a, b));
          if (touching.Contains((a, b))) continue;
          a.gameObject.SendMessage("OnTriggerEnter", b);
          b.gameObject.SendMessage("OnTriggerEnter", a);
        }
      }
      touching.Clear();
      touching.UnionWith(now);
    }

    static void Remove(Object obj) {
      if (obj is Component c) {
        c.destroyed = true;
        c.gameObject.components.Remove(c);
        return;
      }
      GameObject go = (GameObject)obj;
      if (go.destroyed) return;
      if (Live(go)) Activate(go, false);
      go.transform.parent = null;
      Bury(go);
    }

    static void Bury(GameObject go) {
      go.destroyed = true;
      objects.Remove(go);
      foreach (Transform child in go.transform.children) Bury(child.gameObject);
    }

    // Instantiate: copies the object with its children and components; references inside the copy
    // point into the copy.
    internal static Object Clone(Object original) {
      GameObject source = original is GameObject go ? go : ((Component)original).gameObject;
      Dictionary<Object, Object> map = new Dictionary<Object, Object>();
      GameObject copy = CopyTree(source, null, map);
      copy.transform.localPosition = source.transform.position;
      foreach (Object made in map.Values) {
        if (made is not Component c) continue;
        for (System.Type t = c.GetType(); t != typeof(Component); t = t.BaseType) {
          foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
            if (f.GetValue(c) is Object value && map.TryGetValue(value, out Object inside)) f.SetValue(c, inside);
          }
        }
      }
      return map[original];
    }

    static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map) {
      GameObject copy = new GameObject(source.name) { tag = source.tag };
      copy.SetActive(source.activeSelf);
      copy.transform.parent = parent;
      map[source] = copy;
      map[source.transform] = copy.transform;
      copy.transform.localPosition = source.transform.localPosition;
      copy.transform.localScale = source.transform.localScale;
      copy.transform.localEulerAngles = source.transform.localEulerAngles;
      foreach (Component c in source.components) {
        if (c is Transform) continue;
        Component clone = c.Copy();
        // Copies wake in the next Host.Frame, unlike Unity, where Instantiate calls Awake and
        // OnEnable on an active copy before it returns, so here a field set right after
        // Instantiate is already in place when Awake runs.
        clone.awoken = clone.started = false;
        map[c] = copy.Attach(clone);
      }
      foreach (Transform child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
      return copy;
    }
  }
}
