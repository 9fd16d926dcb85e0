/*
 * Runs the title screen as a state machine held in estado. OnGUI draws the background, then calls
 * the drawer for the current state, and those drawers change estado when a button is clicked.
 * Start caches the aspect data and loads textures. It then either enters Extras at once, or fades
 * the art in and pulses the start text until ScreenClicked leaves CargandoMenu. Fade and
 * FadeLetras only write alpha and alphaLetras, which DibujarCargando applies as GUI colors.
 * Sub-menus are prefabs, MenuCargarGuardar for Continuar and MenuExtras for Extras, created when
 * their option is chosen and destroyed when another one is picked.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class MenuPrincipal : MonoBehaviour
{
	public bool showExtras;
	public GUISkin skin;
	public GUISkin difficultySkin;
	public float segundosEscalar = 1f;
	/// <summary>
	/// Duration in seconds handed to Fade in Start for the opening fade-in.
	/// </summary>
	public float segundosFadeIn = 1.5f;

	private Texture2D cintilloTex;
	private Texture2D protasTex;
	private Texture2D tituloTex;
	private Texture2D normalDifficultyTex;
	private Texture2D hardDifficultyTex;
	
	/// <summary>
	/// Leaves CargandoMenu only through ScreenClicked, or directly to Extras in Start.
	/// </summary>
	private EEstadoMenuPPal estado = EEstadoMenuPPal.CargandoMenu;
	
	private Cargado cargadoScript;
	
	private Texture2D fondoTex;
	private Vector2 escalar = new Vector2 (0.0001f, 0.0001f);
	private Vector2 pivotPoint;
	/// <summary>
	/// Alpha for the character art and logo while loading; written by Fade, read by
	/// DibujarCargando.
	/// </summary>
	private float alpha = 0;
	/// <summary>
	/// Alpha for the start text; FadeLetras moves it between 0 and 1 to make the text pulse.
	/// </summary>
	private float alphaLetras = 0;
	
	private GameObject _menuCargarGuardar;
	private MenuCargarGuardar _menuCargarGuardarScript;
	/// <summary>
	/// Holds at most one MenuExtras instance. It is set to null after each Destroy so the next
	/// !_menuExtras check creates a fresh one.
	/// </summary>
	private GameObject _menuExtras;
	
	private bool _gameUnlocked;
	private int _gameUnlockedCount;
	/// <summary>
	/// Number of clicks on the character art needed to unlock. With 9, the ninth click sets the
	/// flag, stores 1 under gameFinishedKey and spawns the unlock message.
	/// </summary>
	private float GAME_UNLOCKED_COUNT_NEEDED = 9;
	
	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;
	
	
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the yields here spread the opening
	/// animation over many frames.
	/// </summary>
	public IEnumerator Start ()
	{
		_aspectMatrix = Managers.Aspect ().GetMatrix ();
		_aspectRatioMenus = Managers.Aspect ().GetMenusAspectRatio ();
		
		// The Cargado object is created once per menu, and its component is kept in cargadoScript.
		GameObject cargadoGO = (GameObject)Instantiate (Resources.Load ("GameObjects/GOOtros/Cargado"));
		cargadoScript = (Cargado)cargadoGO.GetComponent ("Cargado");
		
		fondoTex = ImageManager.LoadImage ("fondo_opening");
		cintilloTex = ImageManager.LoadImage ("Common/Opening/faldonopening");
		protasTex = ImageManager.LoadImage ("Common/Opening/Personajes");
		tituloTex = ImageManager.LoadImage ("Common/Opening/Logo");
		normalDifficultyTex = ImageManager.LoadImage ("Common/Opening/normal");
		hardDifficultyTex = ImageManager.LoadImage ("Common/Opening/hard");
		
		// Returning into Extras skips the fade and the pulsing text entirely, and opens the extras
		// prefab right away.
		if (Managers.Loader ().IsMainScreenInExtras ()) {
			estado = EEstadoMenuPPal.Extras;

			if (!_menuExtras) {
				_menuExtras = (GameObject)Instantiate (Resources.Load ("GameObjects/GOOtros/MenuExtras"));
			}

		} else {
			// Waits for the full fade-in to finish before the text starts pulsing.
			yield return StartCoroutine (Fade (segundosFadeIn, true));
			// Each pass fades the start text in over 1 s and out over 1 s. The state is checked
			// only between passes, so a pulse in progress completes after the click.
			while (estado == EEstadoMenuPPal.CargandoMenu) {
				yield return StartCoroutine (FadeLetras (1, true));
				yield return StartCoroutine (FadeLetras (1, false));
			}
		}
	}
	
	public void OnGUI ()
	{
		// A depth of 5 puts this GUI behind OnGUI scripts that use a lower depth, such as the
		// options panel at 0.
		GUI.matrix = _aspectMatrix; 
		GUI.depth = 5;
		
		// The background is drawn in every state before the state's own drawer runs.
		GUI.DrawTexture (new Rect (_aspectRatioMenus.mainBackgroundPosition.x, _aspectRatioMenus.mainBackgroundPosition.y, 
			_aspectRatioMenus.mainBackgroundSize.x, _aspectRatioMenus.mainBackgroundSize.y), fondoTex);
		
		switch (estado) {
		case EEstadoMenuPPal.CargandoMenu:
			this.DibujarCargando ();
			break;
		case EEstadoMenuPPal.NadaSeleccionado:
			this.DibujarNadaSeleccionado ();
			break;
		case EEstadoMenuPPal.Continuar:
			this.DibujarContinuar ();
			break;
		case EEstadoMenuPPal.Extras:
			this.DibujarExtras ();
			break;
		case EEstadoMenuPPal.Hacked:
			this.DibujarHacked ();
			break;
		case EEstadoMenuPPal.NuevaPartida:
			this.DibujarNuevaPartida ();
			break;
		}
	}
	
	public void Update ()
	{
		// Every case is empty, so all per-frame work happens in OnGUI and the coroutines.
		switch (estado) {
		case EEstadoMenuPPal.CargandoMenu:
			break;
		case EEstadoMenuPPal.NadaSeleccionado:
			break;
		case EEstadoMenuPPal.Continuar:
			break;
		case EEstadoMenuPPal.Extras:
			break;
		case EEstadoMenuPPal.Hacked:
			break;
		case EEstadoMenuPPal.NuevaPartida:
			break;
		}
	}
	
	/// <summary>
	/// Only acts while loading; in any other state a call changes nothing.
	/// </summary>
	public void ScreenClicked ()
	{
		if (estado == EEstadoMenuPPal.CargandoMenu) {
			estado = EEstadoMenuPPal.NadaSeleccionado;
		}
	}
	
	private void DibujarFondo ()
	{
		GUI.DrawTexture (_aspectRatioMenus.protasTexRect, protasTex);
		GUI.DrawTexture (_aspectRatioMenus.tituloTexRect, tituloTex);
		GUI.DrawTexture (_aspectRatioMenus.cintilloTexRect, cintilloTex);
	}
	
	/// <summary>
	/// An invisible button laid over the character art counts clicks toward the unlock.
	/// </summary>
	private void DrawAllowUnlockChallengeMode ()
	{
		Color prevColor = GUI.backgroundColor;
		// A clear background hides the button's frame; the previous color is restored afterwards
		// so later controls draw normally.
		GUI.backgroundColor = Color.clear;

		if (!_gameUnlocked) {
			if (GUI.Button (_aspectRatioMenus.protasTexRect, string.Empty)) {
				// The count lives only in this instance and is not saved, so it restarts from 0
				// whenever the menu is created again.
				_gameUnlockedCount++;
				if (_gameUnlockedCount >= GAME_UNLOCKED_COUNT_NEEDED) {
					_gameUnlocked = true;
					PlayerPrefs.SetInt (Constantes.gameFinishedKey, 1);
					Instantiate (Resources.Load ("GameObjects/GOOtros/MensajeUnlockFinishGame"));
				}
			}
		}
		GUI.backgroundColor = prevColor;
	}
	
	/// <summary>
	/// i grows by deltaTime/tiempo each frame. With tiempo 1 at 60 fps, that is about 60 frames.
	/// Mathf.Lerp clamps i, so the last value is exactly 1 even if i overshoots.
	/// </summary>
	public IEnumerator Escalar (float tiempo)
	{
		float i = 0;
		float step = 1/tiempo;
		float esc = 0;
		while (i < 1) {
			i += step * Time.deltaTime;
			esc = Mathf.Lerp (0, 1, i);
			escalar = new Vector2 (esc, esc);
			yield return null;
		}
	}
	
	/// <summary>
	/// Example: with tiempo 1.5 the step is about 0.667 per second, so at 60 fps alpha reaches its
	/// end value after about 90 frames. The clamp in Lerp makes the final value exactly start or
	/// end.
	/// </summary>
	public IEnumerator Fade (float tiempo, bool isFadein)
	{
		float start = isFadein ? 0 : 1;
		float end = isFadein ? 1 : 0;
		
		float i = 0;
		float step = 1/tiempo;
		while (i < 1) {
			i += step * Time.deltaTime;
			alpha = Mathf.Lerp (start, end, i);
			yield return null;
		}
	}
	
	/// <summary>
	/// Same timing as Fade, but it writes alphaLetras, so the start text can pulse while the art
	/// stays at full alpha.
	/// </summary>
	public IEnumerator FadeLetras (float tiempo, bool isFadein)
	{
		float start = isFadein ? 0 : 1;
		float end = isFadein ? 1 : 0;
		
		float i = 0;
		float step = 1/tiempo;
		while (i < 1) {
			i += step * Time.deltaTime;
			alphaLetras = Mathf.Lerp (start, end, i);
			yield return null;
		}
	}
	
	private void DibujarCargando ()
	{
		GUI.skin = skin;
		// GUI.color tints everything drawn after it, so the art takes alpha, and then the color is
		// switched to alphaLetras before the text is drawn.
		GUI.color = new Color (1, 1, 1, alpha);
		GUI.DrawTexture (_aspectRatioMenus.protasTexRect, protasTex);
		GUI.DrawTexture (_aspectRatioMenus.tituloTexRect, tituloTex);
		
		GUI.color = new Color (1, 1, 1, alphaLetras);
		
		Utils.DibujaBorde (_aspectRatioMenus.menuPrincipalCargandoEmpezarRect, TextManager.GetText ("MenuPrincipalEmpezar"));
	}
	
	private void DibujarNadaSeleccionado ()
	{
		this.DrawAllowUnlockChallengeMode ();
		this.DibujarMenuLateral ();
	}
	
	/// <summary>
	/// Shared by NadaSeleccionado, NuevaPartida and Extras. The active entry is tinted yellow by
	/// setting GUI.color before its button and resetting it to white right after.
	/// </summary>
	private void DibujarMenuLateral ()
	{
		this.DibujarFondo ();
		
		GUI.skin = skin;
		
		if (estado == EEstadoMenuPPal.NuevaPartida) {
			GUI.color = Constantes.colorAmarillo;
		}
	
		// Choosing a new game closes any open extras prefab.
		if (Utils.DibujaBordeBoton (_aspectRatioMenus.menuPrincipalNormalNuevaPartida, TextManager.GetText ("MenuPrincipalNuevaPartida"))) {
			estado = EEstadoMenuPPal.NuevaPartida;
			
			if (_menuExtras != null) {
				Destroy (_menuExtras);
				_menuExtras = null;
			}
		}
		
		if (estado == EEstadoMenuPPal.NuevaPartida) {
			GUI.color = Constantes.colorBlanco;
		}

		// Each click instantiates a new MenuCargarGuardar set up for loading from the main menu.
		if (Utils.DibujaBordeBoton (_aspectRatioMenus.menuPrincipalNormalContinuar, TextManager.GetText ("MenuPrincipalContinuar"))) {
			estado = EEstadoMenuPPal.Continuar;
			
			// Inicialización del menú de Cargar Partida
			_menuCargarGuardar = (GameObject)Instantiate (Resources.Load ("GameObjects/GOEscenario/MenusyBotones/MenuCargarGuardar"));

			_menuCargarGuardarScript = (MenuCargarGuardar)_menuCargarGuardar.GetComponent ("MenuCargarGuardar");
			_menuCargarGuardarScript.enabled = true;
			_menuCargarGuardarScript.isCargar = true;
			_menuCargarGuardarScript.isMenuPpal = true;
			
			if (_menuExtras != null) {
				Destroy (_menuExtras);
				_menuExtras = null;
			}
		}
		
		// Credits are loaded by the loader, and estado is left unchanged.
		if (Utils.DibujaBordeBoton (_aspectRatioMenus.menuPrincipalNormalCreditos, TextManager.GetText ("MenuPrincipalCreditos"))) {
			Managers.Loader ().LoadCreditosFromMenu ();
			if (_menuExtras != null) {
				Destroy (_menuExtras);
				_menuExtras = null;
			}
		}
		
		if (estado == EEstadoMenuPPal.Extras) {
			GUI.color = Constantes.colorAmarillo;
		}
		
		if (Utils.DibujaBordeBoton (_aspectRatioMenus.menuPrincipalNormalExtras, TextManager.GetText ("MenuPrincipalExtras"))) {
			estado = EEstadoMenuPPal.Extras;
			if (!_menuExtras) {
				_menuExtras = (GameObject)Instantiate (Resources.Load ("GameObjects/GOOtros/MenuExtras"));
			}
		}
		
		if (estado == EEstadoMenuPPal.Extras) {
			GUI.color = Constantes.colorBlanco;
		}
	}

	/// <summary>
	/// Continuar is drawn as an inert yellow label. Leaving through Nueva partida or Extras
	/// destroys the load menu, while Credits leaves it alone.
	/// </summary>
	private void DibujarContinuar ()
	{
		this.DibujarFondo ();
		
		GUI.skin = skin;
		
		if (Utils.DibujaBordeBoton (_aspectRatioMenus.menuPrincipalContinuarNuevaPartida, TextManager.GetText ("MenuPrincipalNuevaPartida"))) {
			Destroy (_menuCargarGuardar);
			estado = EEstadoMenuPPal.NuevaPartida;
		}
		
		GUI.color = Constantes.colorAmarillo;
		Utils.DibujaBorde (_aspectRatioMenus.menuPrincipalContinuarContinuar, TextManager.GetText ("MenuPrincipalContinuar"));
		GUI.color = Constantes.colorBlanco;
		
		if (Utils.DibujaBordeBoton (_aspectRatioMenus.menuPrincipalContinuarCreditos, TextManager.GetText ("MenuPrincipalCreditos"))) {
			Managers.Loader ().LoadCreditosFromMenu ();
		}
		
		if (Utils.DibujaBordeBoton (_aspectRatioMenus.menuPrincipalContinuarExtras, TextManager.GetText ("MenuPrincipalExtras"))) {
			Destroy (_menuCargarGuardar);
			estado = EEstadoMenuPPal.Extras;
			if (!_menuExtras) {
				_menuExtras = (GameObject)Instantiate (Resources.Load ("GameObjects/GOOtros/MenuExtras"));
			}
		}
	}
	
	/// <summary>
	/// Draws the difficulty picker over the side menu. Both choices reset game time to 0 and load
	/// the inicio_narrador conversation, and differ only in the hard-difficulty flag.
	/// </summary>
	private void DibujarNuevaPartida ()
	{
		this.DibujarMenuLateral ();		
		GUI.skin = difficultySkin;
		
		Utils.GUIDrawRect (_aspectRatioMenus.difficultyBackgroundRect, Constantes.colorChooseDifficultyBG);

		GUI.color = Constantes.colorAmarillo;
		// The click result is ignored, so the title behaves as a label that shares the button's
		// border style.
		Utils.DibujaBordeBoton (_aspectRatioMenus.menuPrincipalDifficultyTitle, TextManager.GetText ("MenuPrincipalDifficult"));
		GUI.color = Constantes.colorBlanco;
			   
		// The text or the image picks normal difficulty; || skips drawing the image on a frame
		// when the text was clicked.
		if (Utils.DibujaBordeBoton (_aspectRatioMenus.menuPrincipalDifficultyNormalText, TextManager.GetText ("MenuPrincipalNormal")) ||
			GUI.Button (_aspectRatioMenus.menuPrincipalDifficultyNormalImage, normalDifficultyTex)) {
			Managers.Loader ().SetIsHardDifficult (false);
			Managers.Game ().SetTiempoJuego (0);
			Managers.Loader ().LoadConversacion ("inicio_narrador");
		}
		
		if (Utils.DibujaBordeBoton (_aspectRatioMenus.menuPrincipalDifficultyHardText, TextManager.GetText ("MenuPrincipalHard")) ||
			GUI.Button (_aspectRatioMenus.menuPrincipalDifficultyHardImage, hardDifficultyTex)) {
			Managers.Loader ().SetIsHardDifficult (true);
			Managers.Game ().SetTiempoJuego (0);
			Managers.Loader ().LoadConversacion ("inicio_narrador");
		}
	}
	
	private void DibujarExtras ()
	{
		this.DibujarMenuLateral ();
	}
	
	/// <summary>
	/// Uses fixed pixel rectangles instead of _aspectRatioMenus. Volver returns to
	/// NadaSeleccionado, and each other button passes its number to LoadMap or a loader call.
	/// </summary>
	private void DibujarHacked ()
	{
		if (GUI.Button (new Rect (40, 280, 120, 80), "Volver")) {
			estado = EEstadoMenuPPal.NadaSeleccionado;
		}

		// Rows are spaced 80 apart and are 60 high, so the eighth row ends at 620, inside the
		// 630-high group.
		GUI.BeginGroup (new Rect (300, 10, 200, 630));
		if (GUI.Button (new Rect (0, 0, 200, 60), "Mapa0")) {
			Managers.Loader ().LoadMap (0);
		}
		if (GUI.Button (new Rect (0, 80, 200, 60), "Mapa1")) {
			Managers.Loader ().LoadMap (1);
		}
		if (GUI.Button (new Rect (0, 160, 200, 60), "Mapa2")) {
			Managers.Loader ().LoadMap (2);
		}
		if (GUI.Button (new Rect (0, 240, 200, 60), "Mapa3")) {
			Managers.Loader ().LoadMap (3);
		}
		if (GUI.Button (new Rect (0, 320, 200, 60), "Mapa4")) {
			Managers.Loader ().LoadMap (4);
		}
		if (GUI.Button (new Rect (0, 400, 200, 60), "Mapa5")) {
			Managers.Loader ().LoadMap (5);
		}
		if (GUI.Button (new Rect (0, 480, 200, 60), "Mapa6")) {
			Managers.Loader ().LoadMap (6);
		}
		if (GUI.Button (new Rect (0, 560, 200, 60), "Mapa7")) {
			Managers.Loader ().LoadMap (7);
		}
		GUI.EndGroup ();

		GUI.BeginGroup (new Rect (500, 10, 200, 630));
		if (GUI.Button (new Rect (0, 0, 200, 60), "Mapa8")) {
			Managers.Loader ().LoadMap (8);
		}
		if (GUI.Button (new Rect (0, 80, 200, 60), "Mapa9")) {
			Managers.Loader ().LoadMap (9);
		}
		if (GUI.Button (new Rect (0, 160, 200, 60), "Mapa10")) {
			Managers.Loader ().LoadMap (10);
		}
		if (GUI.Button (new Rect (0, 240, 200, 60), "Mapa11")) {
			Managers.Loader ().LoadMap (11);
		}
		if (GUI.Button (new Rect (0, 320, 200, 60), "Mapa12")) {
			Managers.Loader ().LoadMap (12);
		}
		if (GUI.Button (new Rect (0, 400, 200, 60), "Mapa13")) {
			Managers.Loader ().LoadMap (13);
		}
		if (GUI.Button (new Rect (0, 480, 200, 60), "Mapa14")) {
			Managers.Loader ().LoadMap (14);
		}
		if (GUI.Button (new Rect (0, 560, 200, 60), "Mapa15")) {
			Managers.Loader ().LoadMap (15);
		}
		GUI.EndGroup ();
		
		// The third column starts lower, at y 100, and holds loader entries that are not numbered
		// maps.
		GUI.BeginGroup (new Rect (700, 100, 200, 630));
		if (GUI.Button (new Rect (0, 0, 200, 60), "Conversaciones")) {
			Managers.Loader ().LoadConversacionesTodas ();
		}
		if (GUI.Button (new Rect (0, 80, 200, 60), "Tutorial")) {
			Managers.Loader ().LoadMap (69);
		}
		if (GUI.Button (new Rect (0, 160, 200, 60), "MapaPruebas2")) {
			Managers.Loader ().LoadMap (98);
		}
		if (GUI.Button (new Rect (0, 240, 200, 60), "MapaPruebas3")) {
			Managers.Loader ().LoadMap (97);
		}
		if (GUI.Button (new Rect (0, 320, 200, 60), "Intermision")) {
			Managers.Loader ().LoadIntermisionHack ();
		}
		GUI.EndGroup ();
	}
	
	public void Main ()
	{
	}
}
