/*
 * Shows the saved HighScore on this object's Text each frame, 0 until one is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour {
	public Text highscoreText;
	public int hs;

	void LateUpdate () {
		hs = PlayerPrefs.GetInt("HighScore");
		GetComponent<Text>().text = "Seu Melhor: " + hs + "!";
	}
}
