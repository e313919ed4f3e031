// Stand-in for the sprite plugin's text: it keeps the text it is given.
using UnityEngine;

public class SpriteText : MonoBehaviour {
  public string Text;
}
