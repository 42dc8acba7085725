/*
 * Downloads a link from URLdoLink at start, keeps it only if it is an absolute http or https
 * address, and opens it when the object is clicked.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Ads : MonoBehaviour {
	private string texto;
	public string URLdoLink = "http://games.example/Games/ExtraRoller/BottomLink.txt"; 

	void Start() {
		StartCoroutine(LoadLink());
	}
	IEnumerator LoadLink() {
		WWW webRequest = new WWW(URLdoLink);
		yield return webRequest;
		texto = WebLinkOrNull(webRequest.text);
	}
	private static string WebLinkOrNull(string link) {
		if (string.IsNullOrEmpty(link)) return null;
		string trimmed = link.Trim();
		System.Uri uri;
		if (!System.Uri.TryCreate(trimmed, System.UriKind.Absolute, out uri)) return null;
		if (uri.Scheme != System.Uri.UriSchemeHttp && uri.Scheme != System.Uri.UriSchemeHttps) return null;
		return trimmed;
	}
	void OnMouseDown(){
		if (string.IsNullOrEmpty(texto)) return;
		Application.OpenURL(texto);
	}
}
