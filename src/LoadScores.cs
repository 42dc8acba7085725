/*
 * Fetches score lists from pages under db_url at start and shows the response text. LoadAllScores
 * also keeps it in the static texto; LoadScores adds a heading.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LoadAllScores : MonoBehaviour {
	public static string texto;
	public int PublishedScore;
	public string[] top10Scores;	//array
	public string db_url = "http://games.example/"; //online db

	public void Start(){
		StartCoroutine(this.LoadScores());
	}
	
	IEnumerator LoadScores(){
		WWW webRequest = new WWW(
		                         db_url + "LoadAllScore.php");
		yield return webRequest;	//espera o request
		// Needs a GUIText on this object; the display is set before texto is updated.
		gameObject.GetComponent<GUIText>().text = webRequest.text;
		texto = webRequest.text;
	}	
}

public class LoadScores : MonoBehaviour {

	public string db_url = "http://games.example/"; //online db

	public void Start(){
		StartCoroutine(Load());
	}
	
	IEnumerator Load(){
		WWW webRequest = new WWW(
		                         db_url + "LoadScore.php");
		yield return webRequest;			//espera o request
		// The response is shown as sent, below a heading line.
		GetComponent<Text>().text = "Melhores:\n" + webRequest.text;
	}	
}
