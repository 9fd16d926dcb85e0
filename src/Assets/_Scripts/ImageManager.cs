/*
 * Loads textures from Resources, choosing the most specific folder available for the current
 * resolution, aspect and language. Those three values live in static fields that the Set methods
 * fill before any load. A lazily created singleton component backs the setters.
 */
using UnityEngine;
using System;

[Serializable]
public class ImageManager : MonoBehaviour {

	[NonSerialized]
	public static ImageManager instance;

	[NonSerialized]
	private static string _language;
	[NonSerialized]
	private static string _aspect;
	[NonSerialized]
	private static int _resolution;
	
	/// <summary>
	/// The first call creates a new GameObject carrying the component, and later calls return that
	/// same instance.
	/// </summary>
	public static ImageManager Instance() {
		if(instance == null) {
			GameObject go = new GameObject("Default ImageManager");
			instance = (ImageManager) go.AddComponent(typeof(ImageManager));
		}
		return instance;
	}
	
	public static ImageManager GetInstance() {
		return Instance();
	}
	
	public static void SetLanguage(string language) {
		GetInstance();
		_language = language;
	}

	public static void SetAspect(string aspect) {
		GetInstance();
		_aspect = aspect;
	}

	public static void SetResolution(int resolution) {
		GetInstance();
		_resolution = resolution;
	}

	/// <summary>
	/// With resolution 2 the search order is x2 aspect plus language, then x2 aspect, then x2
	/// language, then the x2 root. If nothing is found there, or for any other resolution, the same
	/// four paths are tried under Normal. The method returns null when no path matches, and an
	/// asset of another type at a matching path makes the cast throw.
	/// </summary>
	public static Texture2D LoadImage(string filename) {
		Texture2D image = null;
		String resolutionFolder = null;
		if(_resolution == 2)
		{
			resolutionFolder = "Texturas/x2";
			image = (Texture2D)Resources.Load(resolutionFolder + "/Aspects/" + _aspect + "/" + _language + "/" + filename);
			if(image == null) {
				image = (Texture2D)Resources.Load(resolutionFolder + "/Aspects/" + _aspect + "/" + filename);
				if(image == null) {
					image = (Texture2D)Resources.Load(resolutionFolder + "/Languages/" + _language + "/" + filename);
					if(image == null) {
						image = (Texture2D)Resources.Load(resolutionFolder + "/" + filename);
					}
				}
			}
		}
		resolutionFolder = "Texturas/Normal";
		if(image == null) {
			image = (Texture2D)Resources.Load(resolutionFolder + "/Aspects/" + _aspect + "/" + _language + "/" + filename);
			if(image == null) {
				image = (Texture2D)Resources.Load(resolutionFolder + "/Aspects/" + _aspect + "/" + filename);
				if(image == null) {
					image = (Texture2D)Resources.Load(resolutionFolder + "/Languages/" + _language + "/" + filename);
					if(image == null) {
						image = (Texture2D)Resources.Load(resolutionFolder + "/" + filename);
					}
				}
			}
		}
		return image;
	}
}
