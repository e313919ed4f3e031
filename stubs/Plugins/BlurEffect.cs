// Stand-in for the camera blur image effect: a type only, as nothing is rendered.
using UnityEngine;

public class BlurEffect : MonoBehaviour {
}
