// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, as plain classes that the host loop (Host.cs) drives. No rendering, no rotation.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
  public class Object {
    internal bool destroyed;
    internal virtual bool dead { get { return destroyed; } }

    // As in Unity, a destroyed object compares equal to null.
    public static bool operator ==(Object a, Object b) {
      bool aNull = (object)a == null || a.dead, bNull = (object)b == null || b.dead;
      return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
    }
    public static bool operator !=(Object a, Object b) { return !(a == b); }
    public override bool Equals(object other) { return ReferenceEquals(this, other); }
    public override int GetHashCode() { return base.GetHashCode(); }

    public static Object Instantiate(Object original) { return Host.Clone(original); }
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
      Object clone = Host.Clone(original);
      (clone is GameObject go ? go.transform : ((Component)clone).transform).position = position;
      return clone;
    }
    public static void Destroy(Object obj) { Host.doomed.Add(obj); }
    public static void DontDestroyOnLoad(Object target) { }
  }

  public sealed class GameObject : Object {
    public string name;
    public string tag = "Untagged";
    public readonly Transform transform;
    internal readonly List<Component> components = new List<Component>();
    internal bool asset;
    public bool activeSelf { get; private set; }

    public GameObject(string name) {
      this.name = name;
      activeSelf = true;
      transform = new Transform();
      Attach(transform);
      Host.objects.Add(this);
    }
    public bool activeInHierarchy {
      get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }
    internal bool isAsset { get { return asset || (transform.parent != null && transform.parent.gameObject.isAsset); } }
    public Renderer renderer { get { return GetComponent<Renderer>(); } }

    internal T Attach<T>(T component) where T : Component {
      component.gameObject = this;
      components.Add(component);
      return component;
    }
    /// <summary>
    /// The component is added without being woken: Awake, OnEnable and Start come in the next
    /// Host.Frame, unlike Unity, which calls Awake and OnEnable inside AddComponent on an active
    /// object.
    /// </summary>
    public T AddComponent<T>() where T : Component, new() { return Attach(new T()); }
    public T GetComponent<T>() where T : class {
      foreach (Component c in components) {
        if (c is T found && !c.destroyed) return found;
      }
      return null;
    }
    public void SetActive(bool value) {
      bool was = activeInHierarchy;
      activeSelf = value;
      if (was != activeInHierarchy) Host.Activate(this, value);
    }
    public void SendMessage(string methodName, object value = null) {
      if (activeInHierarchy) {
        foreach (Component c in components.ToArray()) Host.Call(c, methodName, value);
      }
    }
    /// <summary>
    /// This matches the name only, unlike Unity, where a name containing a slash is read as a path
    /// through the hierarchy.
    /// </summary>
    public static GameObject Find(string name) {
      foreach (GameObject go in Host.objects) {
        if (go.name == name && Host.Live(go)) return go;
      }
      return null;
    }
  }

  public class Component : Object {
    internal bool awoken, started;
    public GameObject gameObject { get; internal set; }
    internal override bool dead { get { return destroyed || (gameObject is not null && gameObject.destroyed); } }
    public Transform transform { get { return gameObject.transform; } }
    public Renderer renderer { get { return GetComponent<Renderer>(); } }
    public Animation animation { get { return GetComponent<Animation>(); } }
    public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
    internal virtual Component Copy() { return (Component)MemberwiseClone(); }
  }

  public class Behaviour : Component {
    bool on = true;
    public bool enabled {
      get { return on; }
      set {
        if (on == value) return;
        on = value;
        if (awoken && gameObject.activeInHierarchy) Host.Call(this, value ? "OnEnable" : "OnDisable");
      }
    }
  }

  public class MonoBehaviour : Behaviour {
    public void StartCoroutine(IEnumerator routine) { Host.StartCoroutine(this, routine); }
  }

  public sealed class Transform : Component {
    Transform parentTransform;
    internal readonly List<Transform> children = new List<Transform>();
    public Vector3 localPosition;
    public Vector3 localEulerAngles;
    public Vector3 localScale = new Vector3(1, 1, 1);

    internal Vector3 lossyScale {
      get { return parentTransform == null ? localScale : Scale(parentTransform.lossyScale, localScale); }
    }
    // World position = parent position + parent scale x local position; rotation is ignored.
    public Vector3 position {
      get { return parentTransform == null ? localPosition : parentTransform.position + Scale(parentTransform.lossyScale, localPosition); }
      set {
        if (parentTransform == null) { localPosition = value; return; }
        Vector3 p = parentTransform.position, s = parentTransform.lossyScale;
        localPosition = new Vector3((value.x - p.x) / s.x, (value.y - p.y) / s.y, (value.z - p.z) / s.z);
      }
    }
    // Setting the parent keeps the world position.
    public Transform parent {
      get { return parentTransform; }
      set {
        Vector3 world = position;
        if (parentTransform != null) parentTransform.children.Remove(this);
        parentTransform = value;
        if (value != null) value.children.Add(this);
        position = world;
      }
    }
    public int childCount { get { return children.Count; } }
    public Transform GetChild(int index) { return children[index]; }
    static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
  }
}
