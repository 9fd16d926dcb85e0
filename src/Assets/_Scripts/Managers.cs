/*
 * Keeps one reference to each game-wide manager component, found in Awake on this object or its
 * children and handed out through static accessors as Managers.X(). The object survives scene
 * loads, and Awake also sets the text, image and conversation language from the system language.
 * Until the first Awake has run, every accessor returns null, so scripts such as
 * InputManager.Start depend on it having run first.
 */
using System;
using UnityEngine;

[Serializable]
public class Managers : MonoBehaviour {

	[NonSerialized]
	private static GameManager gameManager;
	[NonSerialized]
	private static AudioManager audioManager;
	[NonSerialized]
	private static NotificationCenter notificationCenter;
	[NonSerialized]
	private static InputManager inputManager;
	[NonSerialized]
	private static CameraManager cameraManager;
	[NonSerialized]
	private static LoaderManager loaderManager;
	[NonSerialized]
	private static IAManager iaManager;
	[NonSerialized]
	private static MuertosManager muertosManager;
	[NonSerialized]
	private static EfectosManager efectosManager;
	[NonSerialized]
	private static AspectRatioManager aspectRatioManager;
	
	// Programming Interface
	public static GameManager Game() {
		return Managers.gameManager;
	}

	public static AudioManager Audio() {
		return Managers.audioManager;
	}

	public static NotificationCenter Notification() {
		return Managers.notificationCenter;
	}

	public static InputManager Input() {
		return Managers.inputManager;
	}

	public static CameraManager Camera() {
		return Managers.cameraManager;
	}

	public static LoaderManager Loader() {
		return Managers.loaderManager;
	}

	public static IAManager IA() {
		return Managers.iaManager;
	}
	
	public static MuertosManager Muertos() {
		return Managers.muertosManager;
	}

	public static EfectosManager Efectos() {
		return Managers.efectosManager;
	}

	public static AspectRatioManager Aspect() {
		return Managers.aspectRatioManager;
	}
	
	public void  Awake() {
		// For any components of managers gameObject that require Awake to be called before any other script,
		// do NOT attach them in the managers object. 

		// El siguiente trozo de código comprueba que sólo hay una instancia del Objeto.
		if(UnityEngine.Object.FindObjectsOfType(typeof(Managers)).Length > 1) {
			// The count includes this instance, so any count above one means another copy already
			// filled the static fields. This object and its children are destroyed at once and
			// return before overwriting them.
			UnityEngine.Debug.Log("Managers: Already found instance of script in scene; destroying.");
			DestroyImmediate(gameObject);
			return;
		}
		
		// Each lookup also checks this object itself, and a manager missing from the hierarchy
		// leaves its accessor returning null.
		Managers.gameManager = (GameManager)gameObject.GetComponentInChildren(typeof(GameManager));
		Managers.audioManager = (AudioManager)gameObject.GetComponentInChildren(typeof(AudioManager));
		Managers.notificationCenter = (NotificationCenter)gameObject.GetComponentInChildren(typeof(NotificationCenter));
		Managers.inputManager = (InputManager)gameObject.GetComponentInChildren(typeof(InputManager));
		Managers.cameraManager = (CameraManager)gameObject.GetComponentInChildren(typeof(CameraManager));
		Managers.loaderManager = (LoaderManager)gameObject.GetComponentInChildren(typeof(LoaderManager));
		Managers.iaManager = (IAManager)gameObject.GetComponentInChildren(typeof(IAManager));
		Managers.muertosManager = (MuertosManager)gameObject.GetComponentInChildren(typeof(MuertosManager));
		Managers.efectosManager = (EfectosManager) gameObject.GetComponentInChildren(typeof(EfectosManager));
		Managers.aspectRatioManager = (AspectRatioManager) gameObject.GetComponentInChildren(typeof(AspectRatioManager));
		
		// This keeps the managers and their children alive across the Application.LoadLevel calls
		// made by the loader.
		UnityEngine.Object.DontDestroyOnLoad(gameObject);


		//Dependiendo del idioma cargaremos un texto o otro.

		SystemLanguage sysLang = Application.systemLanguage;

		// Only Spanish selects the esp resources, and every other system language falls back to
		// eng. ImageManager.SetLanguage creates the ImageManager singleton if it does not exist
		// yet.
		if (sysLang == SystemLanguage.Spanish)
		{
			TextManager.LoadLanguage ("esp");
			ImageManager.SetLanguage ("esp");
			Lector_Conversacion.localizedFile = "Xml/historia1";
		} else {
			TextManager.LoadLanguage ("eng");
			ImageManager.SetLanguage ("eng");
			Lector_Conversacion.localizedFile = "Xml/historia2";
		}

		   
	}

	public void OnDisable()
	{
		Debug.Log("Managers - OnDisable");
	}
}
