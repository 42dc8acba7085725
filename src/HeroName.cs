/*
 * Asks for a player name on first run and jumps to SceneToLoad once one is saved. LateUpdate
 * copies the field text into the static PlayerName every frame, and InputOK reads it from there.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroName : MonoBehaviour {
	public static string PlayerName;

	public string Visualizador;
	public string VisualizadorNomeSalvo;

	public InputField userField;	//input de username
	public GameObject ErroPoucoCaractere;

	public string SceneToLoad;

	void Awake() {
		if (PlayerPrefs.GetString("PlayerName") == string.Empty)     {
			Debug.Log("Sem Nomes Salvos");
		}
		else{
			Application.LoadLevel(SceneToLoad);
		}
	}

	void LateUpdate () {
		PlayerName = userField.text;
		Visualizador = PlayerName;
		VisualizadorNomeSalvo = PlayerPrefs.GetString("PlayerName");
	}
	
	public void InputOK () {
		// Names of three or more characters are saved; shorter ones show ErroPoucoCaractere
		// instead.
		if(PlayerName.Length > 2){
			PlayerPrefs.SetString("PlayerName", PlayerName);
			PlayerPrefs.SetInt("NameChanged", 1);
			
			Application.LoadLevel(SceneToLoad);
		}
		else{
			Debug.Log("NomeCurtoERROR");
			ErroPoucoCaractere.active = true;
		}
	}
}
