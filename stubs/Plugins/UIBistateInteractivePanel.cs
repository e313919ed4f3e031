// Stand-in for the GUI plugin's two-state panel: showing activates its object, hiding deactivates
// it; the slide animations are not played.
using UnityEngine;

public class UIBistateInteractivePanel : MonoBehaviour {
  public enum ShowAnimType {
    M_Left_40,
    M_Right_40
  }
  public void Show() { gameObject.SetActive(true); }
  public void Show(ShowAnimType type) { Show(); }
  public void Hide() { gameObject.SetActive(false); }
}
