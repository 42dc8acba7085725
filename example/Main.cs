// Host example: does the engine's part for one launch of the game.
using UnityEngine;
using UnityEngine.UI;

static class Program {
	/// <summary>
	/// args[0] is the base URL for the scores and the ad link file, args[1] the hero name and
	/// args[2] the high score; int.Parse throws on a non-numeric score.
	/// </summary>
	static void Main(string[] args) {
		PlayerPrefs.SetInt("HighScore", int.Parse(args[2]));

		GameObject tela = new GameObject();
		HeroName heroi = tela.AddComponent<HeroName>();
		heroi.userField = tela.AddComponent<InputField>();
		heroi.ErroPoucoCaractere = new GameObject { active = false };
		heroi.SceneToLoad = "Menu";
		// The name is filled in after Awake, and LateUpdate runs before InputOK, the same order
		// the tests use.
		tela.SendMessage("Awake");
		heroi.userField.text = args[1];
		tela.SendMessage("LateUpdate");
		heroi.InputOK();
		// An active error object means the name was rejected, as with a two-letter name, so
		// nothing after this runs.
		if (heroi.ErroPoucoCaractere.active) return;
		GameObject proximaTela = new GameObject();
		proximaTela.AddComponent<HeroName>().SceneToLoad = "Menu";
		proximaTela.SendMessage("Awake");

		GameObject melhor = new GameObject(), top = new GameObject(), todos = new GameObject();
		GameObject ads = new GameObject(), link = new GameObject(), feed = new GameObject();
		melhor.AddComponent<Text>(); melhor.AddComponent<HighScore>();
		top.AddComponent<Text>(); top.AddComponent<LoadScores>().db_url = args[0];
		todos.AddComponent<GUIText>(); todos.AddComponent<LoadAllScores>().db_url = args[0];
		ads.AddComponent<Ads>().URLdoLink = args[0] + "BottomLink.txt";
		link.AddComponent<ClickLink>();
		feed.AddComponent<Feed>();
		// Each object gets Start and then LateUpdate, so the downloaded texts are in place before
		// the clicks below.
		foreach (GameObject objeto in new[] { melhor, top, todos, ads, link, feed }) {
			objeto.SendMessage("Start");
			objeto.SendMessage("LateUpdate");
		}
		ads.SendMessage("OnMouseDown");
		link.SendMessage("OnMouseDown");
		feed.GetComponent<Feed>().Share();

		System.Console.WriteLine(melhor.GetComponent<Text>().text);
		System.Console.WriteLine(top.GetComponent<Text>().text);
		System.Console.WriteLine(todos.GetComponent<GUIText>().text);
	}
}
