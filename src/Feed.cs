/*
 * Builds a Facebook feed dialog address from the saved HighScore and opens it in the browser
 * whenever Share is called.
 */
using UnityEngine;

public class Feed : MonoBehaviour {
	
	private const string AppId = "YOUR_FACEBOOK_APP_ID";

	private string ShareUrl;
	private int pontosaqui;


	public void Share()
	{	
		pontosaqui = PlayerPrefs.GetInt("HighScore");
		ShareUrl="https://www.facebook.com/dialog/feed?" +
			"app_id=" + AppId + 
			"&name=Favela%20Run!" + 
			"&description=" + System.Uri.EscapeDataString(pontosaqui + " Pontos! Minha melhor pontuação no Favela Run!") +
			"&display=popup" +
			"&caption=Example%20Studio%20-%20studio.example" +
			"&picture=http://games.example/Games/FavelaRun/256.png" +
				"&link=http%3A%2F%2Fblog.example/2015/07/favela-run-beta.html" +
			"&redirect_uri=http://games.example/Games/FavelaRun/FbRedirect.html";
		Application.OpenURL(ShareUrl);	
	}

}
