/*
 * Drives the game scripts on bare GameObjects by sending engine messages by name, then checks
 * their text, PlayerPrefs and console output. Saida captures what an action prints, Servidor
 * serves one file from a new temporary folder through a file URI, and TelaDoNome builds a name
 * screen. Each test first sets the PlayerPrefs keys it reads.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the tests share standard output and PlayerPrefs, so run one at a time.
public class ScriptsTests {
	/// <summary>
	/// Redirects standard output before running the action and returns everything printed
	/// meanwhile.
	/// </summary>
	static string Saida(Action acao) {
		StringWriter saida = new StringWriter();
		Console.SetOut(saida);
		acao();
		return saida.ToString();
	}

	static string Servidor(string arquivo, string conteudo) {
		DirectoryInfo pasta = Directory.CreateTempSubdirectory();
		File.WriteAllText(Path.Combine(pasta.FullName, arquivo), conteudo);
		// The trailing slash makes a file name appended to the result resolve inside the folder,
		// as with base + "BottomLink.txt".
		return new Uri(pasta.FullName + "/").AbsoluteUri;
	}

	static HeroName TelaDoNome(string nome) {
		GameObject tela = new GameObject();
		HeroName heroi = tela.AddComponent<HeroName>();
		heroi.userField = tela.AddComponent<InputField>();
		heroi.userField.text = nome;
		// The error object starts inactive so the tests can see InputOK switch it on.
		heroi.ErroPoucoCaractere = new GameObject { active = false };
		heroi.SceneToLoad = "Menu";
		return heroi;
	}

	[Fact]
	public void NomeSalvoUmaVez() {
		PlayerPrefs.SetString("PlayerName", "");
		HeroName heroi = TelaDoNome("Jogador");
		Assert.Equal("Sem Nomes Salvos\n", Saida(() => heroi.gameObject.SendMessage("Awake")));
		heroi.gameObject.SendMessage("LateUpdate");
		Assert.Equal("LoadLevel Menu\n", Saida(heroi.InputOK));
		Assert.Equal("Jogador", PlayerPrefs.GetString("PlayerName"));
		Assert.Equal(1, PlayerPrefs.GetInt("NameChanged"));
		// Once a name is saved, a new screen with an empty field goes straight to the menu on
		// Awake.
		Assert.Equal("LoadLevel Menu\n", Saida(() => TelaDoNome("").gameObject.SendMessage("Awake")));
	}

	[Fact]
	public void NomeCurtoMostraErroENaoCarrega() {
		PlayerPrefs.SetString("PlayerName", "");
		HeroName heroi = TelaDoNome("Jo");
		heroi.gameObject.SendMessage("LateUpdate");
		// Two letters is short enough to be rejected: only the error line is printed, with no
		// LoadLevel.
		Assert.Equal("NomeCurtoERROR\n", Saida(heroi.InputOK));
		Assert.True(heroi.ErroPoucoCaractere.active);
	}

	[Fact]
	public void MelhorPontuacao() {
		PlayerPrefs.SetInt("HighScore", 42);
		GameObject objeto = new GameObject();
		objeto.AddComponent<Text>();
		objeto.AddComponent<HighScore>();
		objeto.SendMessage("LateUpdate");
		Assert.Equal("Seu Melhor: 42!", objeto.GetComponent<Text>().text);
	}

	[Fact]
	public void CompartilhaOMelhorAtual() {
		PlayerPrefs.SetInt("HighScore", 10);
		GameObject objeto = new GameObject();
		objeto.AddComponent<Feed>();
		objeto.SendMessage("Start");
		// Changing the score after Start shows that Share reads the current value; the expected
		// description is URL-escaped, with %20 for the space and %21 for the exclamation mark.
		PlayerPrefs.SetInt("HighScore", 99);
		Assert.Contains("&description=99%20Pontos%21", Saida(objeto.GetComponent<Feed>().Share));
	}

	[Fact]
	public void MelhoresPontuacoes() {
		GameObject objeto = new GameObject();
		objeto.AddComponent<Text>();
		objeto.AddComponent<LoadScores>().db_url = Servidor("LoadScore.php", "Ana 1200");
		objeto.SendMessage("Start");
		Assert.Equal("Melhores:\nAna 1200", objeto.GetComponent<Text>().text);
	}

	[Fact]
	public void TodasAsPontuacoes() {
		GameObject objeto = new GameObject();
		objeto.AddComponent<GUIText>();
		objeto.AddComponent<LoadAllScores>().db_url = Servidor("LoadAllScore.php", "Ana 1200");
		objeto.SendMessage("Start");
		Assert.Equal("Ana 1200", objeto.GetComponent<GUIText>().text);
		// The downloaded text is also kept in the static field texto.
		Assert.Equal("Ana 1200", LoadAllScores.texto);
	}

	[Theory]
	[InlineData(" https://studio.example/jogos\n", "OpenURL https://studio.example/jogos\n")]
	[InlineData("ftp://studio.example/jogos", "")]
	public void LinkBaixado(string link, string aberto) {
		GameObject objeto = new GameObject();
		objeto.AddComponent<Ads>().URLdoLink = Servidor("BottomLink.txt", link) + "BottomLink.txt";
		// Before Start no link has been downloaded, so a click prints nothing.
		Assert.Equal("", Saida(() => objeto.SendMessage("OnMouseDown")));
		objeto.SendMessage("Start");
		// The downloaded link is trimmed of surrounding whitespace, and an ftp link is not opened.
		Assert.Equal(aberto, Saida(() => objeto.SendMessage("OnMouseDown")));
	}

	[Theory]
	[InlineData("https://studio.example/", "OpenURL https://studio.example/\n")]
	[InlineData("", "")]
	public void LinkFixo(string link, string aberto) {
		GameObject objeto = new GameObject();
		objeto.AddComponent<ClickLink>().Link = link;
		Assert.Equal(aberto, Saida(() => objeto.SendMessage("OnMouseDown")));
	}
}
