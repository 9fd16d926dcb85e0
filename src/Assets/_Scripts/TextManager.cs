/*
 * Keeps one language's texts in a static table: LoadLanguage reads key=value lines from
 * "Textos/<language>", and GetText returns the key itself when no text exists.
 */
using UnityEngine;
using System.Collections;

public static class TextManager {

	private static Hashtable _textos = new Hashtable();

	public static void LoadLanguage(string language) {
		_textos.Clear();
		TextAsset fichero = (TextAsset)Resources.Load("Textos/" + language);
		foreach(string linea in fichero.text.Split('\n')) {
			int separador = linea.IndexOf('=');
			if(linea.StartsWith("#") || separador < 0)
				continue;
			// Splits at the first '=', and turns the two characters backslash-n into a newline.
			_textos[linea.Substring(0, separador)] = linea.Substring(separador + 1).Replace("\\n", "\n");
		}
	}

	public static string GetText(string key) {
		if(_textos.ContainsKey(key))
			return (string)_textos[key];
		return key;
	}
}
