// Builds the scene that Unity would load from the game's scene file: the objects, named as the
// scripts find them, with their components, prefabs and numbers. Art is left out: sprites,
// textures and clips are empty stand-in objects. The tests build their scene here too.
using UnityEngine;

/// <summary>
/// Build fills each of these fields before it returns; Program reads player to print the
/// butterfly's height once a second.
/// </summary>
public class Scene {
  public GameControll game;
  public GamePool pool;
  public Player player;
  public Transform level;
  public UIGameOver gameOver;

  // levelMoveObj's scale: a column spacing of 3 is 0.15 units, about 3 s at the starting speed.
  public const float LevelScale = 0.05f;

  /// <summary>
  /// Everything is created before any frame runs: constructors and AddComponent only register
  /// objects with the host, and Awake, OnEnable and Start come in the first Host.Frame, so every
  /// script can already find the other objects by name or component when it wakes.
  /// </summary>
  public static Scene Build() {
    // Reset comes first so that objects of an earlier build are unloaded and the random generator
    // starts again from the same seed; the static game fields below are set by hand because Reset
    // does not touch them.
    Host.Reset();
    GameControll.CurrentGameState = GameState.Ready;
    GameControll.score = GameControll.lervaCount = GameControll.bestScore = 0;
    Globals.blur = false;
    Scene scene = new Scene();

    GameObject control = new GameObject("GameControll");
    control.AddComponent<RandomLevel>();
    control.AddComponent<LevelData>();
    scene.game = control.AddComponent<GameControll>();
    scene.game.xinshou = new GameObject("Tutorial");
    scene.game.xinshou.transform.localPosition = new Vector3(100, 0, 0);
    scene.game.xinshou.AddComponent<CalibratedPosition>();
    scene.game.score_text = Make("Score").AddComponent<SpriteText>();
    scene.game.lervaCount_Text = Make("LarvaCount").AddComponent<SpriteText>();
    // Keys are joined by straight lines: riseAnim at 0.25 gives 1.2 + (0.2 - 1.2) x 0.5 = 0.7, and
    // past 0.5 it stays at 0.2.
    scene.game.riseAnim = new AnimationCurve(new Keyframe(0, 1.2f), new Keyframe(0.5f, 0.2f));
    scene.game.rotationAnim = new AnimationCurve(new Keyframe(0, 25), new Keyframe(0.5f, 0));

    // The parent is null, so the x of 0.3 is also the world position; anything parented to this
    // object has its local offset multiplied by the 0.05 scale, so a local x of 3 lies 0.15 units
    // from it.
    scene.level = Make("LevelMoveObj", null, 0.3f).transform;
    scene.level.localScale = new Vector3(LevelScale, LevelScale, LevelScale);
    scene.level.gameObject.AddComponent<MoveObstacle>();
    scene.pool = new GameObject("GamePool").AddComponent<GamePool>();
    scene.pool.levelMoveObj = scene.level;
    scene.pool.scoreCheckColliderPrefab = Column();
    scene.pool.soulPrefab = Item("Soul", null, 0, 0, "Soul");
    scene.pool.soulPrefab.AddComponent<Soul>();
    // The list order gives each prefab's index: larva 0, flower 1, sickle 2, the same numbers as
    // the gameObjectID set on flower and sickle, while the larva keeps LevelItem's default ID.
    scene.pool.sceneItmesPrefab.Add(Item("Larva", null, 0, 0, "Larvae"));
    GameObject flower = Item("Flower", null, 0, -0.4f, "Untagged");
    flower.GetComponent<LevelItem>().gameObjectID = 1;
    flower.AddComponent<Flowering>().effectPrefab = Effect("Pollen").transform;
    scene.pool.sceneItmesPrefab.Add(flower);
    GameObject sickle = Item("Sickle", null, 0, 0.45f, "OldEnemy");
    sickle.GetComponent<LevelItem>().gameObjectID = 2;
    sickle.AddComponent<Sickle>().rotationAnim = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 0.5f));
    scene.pool.sceneItmesPrefab.Add(sickle);
    // Marking keeps these templates out of the loop and out of the overlap test; left live, the
    // larva at (0, 0) with its 0.1 x 0.3 box would touch the butterfly's 0.1 x 0.1 box at (0, 0)
    // on the first frame.
    foreach (GameObject prefab in scene.pool.sceneItmesPrefab) Host.Prefab(prefab);
    Host.Prefab(scene.pool.soulPrefab);

    GameObject butterfly = Sprite("Butterfly", null, 0, 0);
    butterfly.tag = "Player";
    butterfly.AddComponent<Animation>();
    // Every box in the scene is 10 deep and they all sit at z 0, so depth never keeps two boxes
    // apart and only x and y decide a contact.
    butterfly.AddComponent<Collider>().size = new Vector3(0.1f, 0.1f, 10);
    scene.player = butterfly.AddComponent<Player>();
    scene.player.flySound = new AudioClip { name = "fly" };
    scene.player.dieSound = new AudioClip { name = "die" };
    // The substitute is a prefab from the moment it is made, so its ButterflyMin script never runs
    // on this object, only on copies.
    GameObject substitute = Host.Prefab(Sprite("ButterflyMin", null, 0, 0));
    substitute.AddComponent<ButterflyMin>();
    scene.player.dieSubstitute = substitute.transform;
    scene.player.invinciblePrefab = Effect("Invincible").transform;

    GameObject title = Sprite("GameName", null, 0, 1);
    GameNameAnim nameAnim = title.AddComponent<GameNameAnim>();
    nameAnim.mySprite = title.GetComponent<PackedSprite>();
    nameAnim.hand = Make("Hand", title.transform);
    title.AddComponent<GameNameControll>();
    title.AddComponent<BgEffect>();

    // The three panels start inactive, so the loop skips their scripts, and the two score texts
    // made under ScorePanel are not live either, until a panel is shown.
    scene.gameOver = new GameObject("GameOverUI").AddComponent<UIGameOver>();
    scene.gameOver.myPanel = Panel("GameOverPanel", scene.gameOver);
    scene.gameOver.scorePanel = Panel("ScorePanel", scene.gameOver);
    scene.gameOver.gearPanel = Panel("GearPanel", scene.gameOver);
    scene.game.gameOverUI_score_text = Make("GameOverScore", scene.gameOver.scorePanel.transform).AddComponent<SpriteText>();
    scene.game.bestScore_text = Make("BestScore", scene.gameOver.scorePanel.transform).AddComponent<SpriteText>();

    new GameObject("GameCenter").AddComponent<GameCenter>();
    GameObject ads = new GameObject("AdMoGoManager");
    ads.AddComponent<AdMoGoManager>();
    ads.AddComponent<AdMoGoEventListener>();
    GameObject banner = new GameObject("AdMoGo");
    // Because it is disabled before the first frame, the banner gets Awake but neither OnEnable
    // nor Start; setting enabled to true later calls OnEnable at once through the enabled setter.
    banner.AddComponent<AdMoGoView>().enabled = false;
    banner.AddComponent<AdsMoGoControll>();

    // Camera.main returns the first live object with a Camera, and this is the only one built.
    GameObject camera = Make("Main Camera", null, 0, 0, -10);
    camera.AddComponent<Camera>();
    camera.AddComponent<BlurEffect>();
    camera.AddComponent<ScreenShakeEffect>();

    Make("Ground").AddComponent<MoveUV>();
    Make("Sky").AddComponent<MoveUVLR>();
    Make("Scenery").AddComponent<SceneTextures>().bumpMap = new[] { new Texture { name = "bump0" }, new Texture { name = "bump1" }, new Texture { name = "bump2" } };
    Sprite("Damage", null, 0, 0).AddComponent<DamageEffect>().fadeTime = 1;
    GameObject fade = new GameObject("Fade");
    // FadeOut is given the GUITexture on its own object before the first frame, so the reference
    // is already set when FadeOut wakes.
    fade.AddComponent<FadeOut>()._myTexture = fade.AddComponent<GUITexture>();
    return scene;
  }

  // The score-check column: a tall, thin box that scores, carrying its obstacles as children.
  static GameObject Column() {
    GameObject column = new GameObject("ScoreCheckColumn");
    column.tag = "ScoreCheck";
    // The box is 0.02 wide and 100 tall, so the butterfly's 0.1 box meets it whenever their x
    // centres are within (0.02 + 0.1) / 2 = 0.06 and their y centres within 50.05.
    column.AddComponent<Collider>().size = new Vector3(0.02f, 100, 10);
    column.AddComponent<ScoreCheckCollider>();
    GameObject fence = Item("Fence", column.transform, 0, -0.45f, "OldEnemy");
    fence.AddComponent<ActivityFence>();
    fence.AddComponent<Animation>();
    GameObject upper = Item("Upper", column.transform, 0, 0.9f, "OldEnemy");
    GreaMove move = upper.AddComponent<GreaMove>();
    move.anim = new AnimationCurve(new Keyframe(0, 0.4f), new Keyframe(1, 0.9f));
    move = Item("Bottom", column.transform, 0, -0.9f, "OldEnemy").AddComponent<GreaMove>();
    move.myType = GreaMove.objType.bottom;
    move.anim = new AnimationCurve(new Keyframe(0, 16.4f), new Keyframe(1, 16.9f));
    Item("Gear", Make("GearHolder", column.transform, 0, 0.5f).transform, 0, 0, "OldEnemy").AddComponent<GearRotation>();
    // Marking the root is enough: children count as prefab parts through their parent, so the
    // fence, the blocks and the gear stay out of the loop too.
    return Host.Prefab(column);
  }

  /// <summary>
  /// The parent is set before localPosition, so x, y and z are local to the parent; every object
  /// made here gets a Renderer, so the host sends it OnWillRenderObject each frame while it is
  /// live.
  /// </summary>
  static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0) {
    GameObject go = new GameObject(name);
    go.transform.parent = parent;
    go.transform.localPosition = new Vector3(x, y, z);
    go.AddComponent<Renderer>();
    return go;
  }

  static GameObject Sprite(string name, Transform parent, float x, float y) {
    GameObject go = Make(name, parent, x, y);
    go.AddComponent<PackedSprite>();
    return go;
  }

  // A level item: a sprite with a box and the LevelItem that fades it and hands it back.
  static GameObject Item(string name, Transform parent, float x, float y, string tag) {
    // The box is 0.1 wide and 0.3 tall, three times the butterfly's height; mySprite points at
    // this object's own sprite, and a copy keeps that link to its own sprite because Instantiate
    // remaps references inside the copy.
    GameObject go = Sprite(name, parent, x, y);
    go.tag = tag;
    go.AddComponent<Collider>().size = new Vector3(0.1f, 0.3f, 10);
    go.AddComponent<LevelItem>().mySprite = go.GetComponent<PackedSprite>();
    return go;
  }

  /// <summary>
  /// Effects are prefabs carrying a DestroyEffect, so nothing in them runs until a copy is made.
  /// </summary>
  static GameObject Effect(string name) {
    GameObject effect = Sprite(name, null, 0, 0);
    effect.AddComponent<DestroyEffect>();
    return Host.Prefab(effect);
  }

  /// <summary>
  /// The panel is deactivated before its component is added, so its object does not go live, and no
  /// OnEnable or OnDisable runs, until it is shown.
  /// </summary>
  static UIBistateInteractivePanel Panel(string name, UIGameOver parent) {
    GameObject panel = Make(name, parent.transform);
    panel.SetActive(false);
    return panel.AddComponent<UIBistateInteractivePanel>();
  }
}
