// Stand-in for the Unity engine: only the members the scripts call, and what a host needs to drive them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public bool active = true;
		List<MonoBehaviour> componentes = new List<MonoBehaviour>();

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}
		public T GetComponent<T>() {
			return (T)(object)componentes.Find(c => c is T);
		}
		// Calls the method by name on each component, private ones included, as the engine does.
		public void SendMessage(string metodo) {
			foreach (MonoBehaviour c in componentes)
				c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public class MonoBehaviour {
		public GameObject gameObject;
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		/// <summary>
		/// Runs the whole coroutine to its end at once and ignores what it yields, whereas Unity
		/// resumes it frame by frame after each yield.
		/// </summary>
		public void StartCoroutine(IEnumerator rotina) { while (rotina.MoveNext()) { } }
	}

	public class GUIText : MonoBehaviour { public string text; }

	public static class PlayerPrefs {
		static Dictionary<string, object> valores = new Dictionary<string, object>();
		public static int GetInt(string chave) { return valores.TryGetValue(chave, out object v) ? (int)v : 0; }
		public static string GetString(string chave) { return valores.TryGetValue(chave, out object v) ? (string)v : ""; }
		public static void SetInt(string chave, int valor) { valores[chave] = valor; }
		public static void SetString(string chave, string valor) { valores[chave] = valor; }
	}

	public static class Application {
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void LoadLevel(string cena) { Console.WriteLine("LoadLevel " + cena); }
	}

	public static class Debug {
		public static void Log(object mensagem) { Console.WriteLine(mensagem); }
	}

	// A failure leaves text empty, as in the engine.
	public class WWW {
		public string text = "";
		public WWW(string url) {
			// Blocks until the download ends, whereas Unity's WWW constructor starts the request
			// and returns at once.
			try { text = new System.Net.WebClient().DownloadString(url); } catch (Exception) { }
		}
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour { public string text; }
	public class InputField : MonoBehaviour { public string text; }
}
