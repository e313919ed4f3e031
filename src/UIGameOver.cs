/*
 * Drives the game-over screen from notifications: "GameOver" hides three panels, turns blur on
 * after half a second, then shows them again with left and right slide animations after one
 * second, while "Restart" hides the main panel and clears blur.
 */
using UnityEngine;
using System.Collections;

public class UIGameOver : MonoBehaviour {
	public UIBistateInteractivePanel myPanel;
	public UIBistateInteractivePanel scorePanel;
	public UIBistateInteractivePanel gearPanel;
	private bool showUI = false;
	private BlurEffect blurEffect;

	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "GameOver");
		NotificationCenter.DefaultCenter().AddObserver(this, "Restart");
	}
	
	private void GameOver(){
		myPanel.Hide ();
		scorePanel.Hide ();
		gearPanel.Hide ();
		// Both coroutines start at once, so blur comes on 0.5 s before the panels reappear.
		StartCoroutine (delayedBlur (0.5f));
		StartCoroutine (delayedDisplay (1f));
	}

	private IEnumerator delayedBlur(float t){
		yield return new WaitForSeconds(t);
		Globals.blur = true;
	}
	
	private IEnumerator delayedDisplay(float t){
		yield return new WaitForSeconds(t);
		myPanel.Show ();
		scorePanel.Show (UIBistateInteractivePanel.ShowAnimType.M_Left_40);
		gearPanel.Show (UIBistateInteractivePanel.ShowAnimType.M_Right_40);
	}

	private void Restart(){
		myPanel.Hide ();

		Globals.blur = false;

	}


}
