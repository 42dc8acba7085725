/*
 * Opens the fixed Link address on click unless Link is empty.
 */
using UnityEngine;

public class ClickLink : MonoBehaviour {
	public string Link = "http://games.example/Games/ExtraRoller/BottomLink.txt"; 

	void OnMouseDown(){
		if (Link == string.Empty) return;
		Application.OpenURL(Link);
	}
}
