/*
 * Draws an options panel with Unity's immediate-mode GUI and passes every button press to the
 * IMenuOpciones held in @delegate. Start must run before OnGUI, because it caches the aspect
 * matrix, the ARMenusBase layout values and the textures that every draw reads. Two public flags
 * choose the layout. esIntermision swaps the background, the title and the first button, and drops
 * the map-restart button. puedeCargar decides whether the load entry is a button or an inert
 * label. Each handler calls ConsumirEstado on the input manager before it notifies the delegate.
 */
using UnityEngine;
using System;

[Serializable]
public class MenuOpciones : MonoBehaviour
{
	
	/// <summary>
	/// Must be assigned before any button can be clicked, since every handler calls it directly.
	/// </summary>
	public IMenuOpciones @delegate;
	public bool puedeCargar;
	public bool esIntermision;
	public GUISkin skinTitle;
	public GUISkin skin;
	
	private Texture2D fondoMapa;
	private Texture2D fondoIntermision;
	private Texture2D ayudaTex;
	private Texture2D webTex;
	
	/// <summary>
	/// Cached once in Start, then applied to GUI.matrix on each OnGUI so the rectangles read from
	/// _aspectRatioMenus are scaled by it.
	/// </summary>
	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;
	
	public void Start ()
	{
		_aspectMatrix = Managers.Aspect ().GetMatrix ();
		_aspectRatioMenus = Managers.Aspect ().GetMenusAspectRatio ();
		fondoMapa = ImageManager.LoadImage ("Common/fondo_opciones_mapa");
		fondoIntermision = ImageManager.LoadImage ("Common/fondo_opciones_intermision");
		ayudaTex = ImageManager.LoadImage ("Common/libro");
		webTex = ImageManager.LoadImage ("Common/mundo");
	}
	
	public void OnGUI ()
	{
		// Reassigned on every OnGUI call because GUI.matrix and GUI.depth are global GUI state
		// that other OnGUI scripts can change between calls.
		GUI.matrix = _aspectMatrix;
		GUI.depth = 0;
		// Rectangles drawn until the matching EndGroup are relative to optionsGroupRect, not to
		// the whole screen.
		GUI.BeginGroup (_aspectRatioMenus.optionsGroupRect);
		
		// Both backgrounds share one position and differ only in size, forge size for intermission
		// and map size otherwise.
		if (esIntermision) {
			GUI.DrawTexture (new Rect (_aspectRatioMenus.optionsBackgroundPosition.x, _aspectRatioMenus.optionsBackgroundPosition.y, 
				_aspectRatioMenus.optionsBackgroundForgeSize.x, _aspectRatioMenus.optionsBackgroundForgeSize.y), fondoIntermision);
		} else {
			GUI.DrawTexture (new Rect (_aspectRatioMenus.optionsBackgroundPosition.x, _aspectRatioMenus.optionsBackgroundPosition.y, 
				_aspectRatioMenus.optionsBackgroundMapSize.x, _aspectRatioMenus.optionsBackgroundMapSize.y), fondoMapa);
		}																			
		
		// The title uses skinTitle, and the buttons switch to skin right after, so the order of
		// these assignments matters.
		GUI.skin = skinTitle;
		if (esIntermision) {
			GUI.Label (new Rect (_aspectRatioMenus.optionsTitlePosition.x, _aspectRatioMenus.optionsTitlePosition.y, 
				_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), 
				TextManager.GetText ("MenuOpcionesMenu"));
		} else {
			GUI.Label (new Rect (_aspectRatioMenus.optionsTitlePosition.x, _aspectRatioMenus.optionsTitlePosition.y, 
				_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), 
				TextManager.GetText ("MenuOpcionesOpciones"));
		}
		
		GUI.skin = skin;
		if (esIntermision) {
			if (GUI.Button (new Rect (_aspectRatioMenus.optionsButtonPosition1.x, _aspectRatioMenus.optionsButtonPosition1.y, 
				_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), 
				TextManager.GetText ("MenuOpcionesContinuar"))) {
				// Every handler consumes the input state before calling the delegate; keep that
				// order when adding buttons.
				Managers.Input ().ConsumirEstado ();
				this.@delegate.OpcionesContinuar ();
			}
		} else {
			if (GUI.Button (new Rect (_aspectRatioMenus.optionsButtonPosition1.x, _aspectRatioMenus.optionsButtonPosition1.y, 
				_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), 
				TextManager.GetText ("MenuOpcionesEstadisticas"))) {
				Managers.Input ().ConsumirEstado ();
				this.@delegate.OpcionesEstadisticas ();
			}
		}
		
		if (GUI.Button (new Rect (_aspectRatioMenus.optionsButtonPosition2.x, _aspectRatioMenus.optionsButtonPosition2.y, 
			_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), 
			TextManager.GetText ("MenuOpcionesConfiguracion"))) {
			Managers.Input ().ConsumirEstado ();
			this.@delegate.OpcionesConfiguracion ();
		}
		
		if (GUI.Button (new Rect (_aspectRatioMenus.optionsButtonPosition3.x, _aspectRatioMenus.optionsButtonPosition3.y, 
			_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), 
			TextManager.GetText ("MenuOpcionesGuardar"))) {
			Managers.Input ().ConsumirEstado ();
			this.@delegate.OpcionesGuardar ();
		}
		
		// When loading is not allowed, the same text is still drawn in slot 4 as a plain label, so
		// the panel keeps its shape and the entry is not clickable.
		if (puedeCargar) {
			if (GUI.Button (new Rect (_aspectRatioMenus.optionsButtonPosition4.x, _aspectRatioMenus.optionsButtonPosition4.y, 
				_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), 
				TextManager.GetText ("MenuOpcionesCargar"))) {
				Managers.Input ().ConsumirEstado ();
				this.@delegate.OpcionesCargar ();
			}
		} else {
			GUI.Label (new Rect (_aspectRatioMenus.optionsButtonPosition4.x, _aspectRatioMenus.optionsButtonPosition4.y, 
				_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), 
				TextManager.GetText ("MenuOpcionesCargar"));
		}
		
		// Outside intermission, slot 5 is map restart and Cancel moves to slot 6. In intermission,
		// Cancel takes slot 5, so no gap is left.
		if (!esIntermision) {
			if (GUI.Button (new Rect (_aspectRatioMenus.optionsButtonPosition5.x, _aspectRatioMenus.optionsButtonPosition5.y, 
				_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), TextManager.GetText ("MenuOpcionesReiniciarMapa"))) {
				Managers.Input ().ConsumirEstado ();
				this.@delegate.OpcionesReiniciarMapa ();
			}
			if (GUI.Button (new Rect (_aspectRatioMenus.optionsButtonPosition6.x, _aspectRatioMenus.optionsButtonPosition6.y, 
				_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), TextManager.GetText ("Cancelar"))) {
				Managers.Input ().ConsumirEstado ();
				this.@delegate.OpcionesCancelar ();
			}
		} else {
			if (GUI.Button (new Rect (_aspectRatioMenus.optionsButtonPosition5.x, _aspectRatioMenus.optionsButtonPosition5.y, 
				_aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), TextManager.GetText ("Cancelar"))) {
				Managers.Input ().ConsumirEstado ();
				this.@delegate.OpcionesCancelar ();
			}
		}
		
		// The help and web controls below are drawn outside the group, so their positions are in
		// the full matrix space rather than relative to optionsGroupRect.
		GUI.EndGroup ();
		
		// Botones del menú de ayuda y web
		if (Utils.DibujaBordeBoton (new Rect (_aspectRatioMenus.optionsHelpTextPosition.x, _aspectRatioMenus.optionsHelpTextPosition.y, 
			_aspectRatioMenus.optionsHelpTextSize.x, _aspectRatioMenus.optionsHelpTextSize.y), TextManager.GetText ("MenuOpcionesAyuda")) || 
			GUI.Button (new Rect (_aspectRatioMenus.optionsHelpButtonPosition.x, _aspectRatioMenus.optionsHelpButtonPosition.y, 
			_aspectRatioMenus.optionsHelpButtonSize.x, _aspectRatioMenus.optionsHelpButtonSize.y), ayudaTex)) {
			// Either the bordered text or the book image opens help. Because || short-circuits,
			// the image button is not drawn on the frame the text reports a click.
			Managers.Input ().ConsumirEstado ();
			this.@delegate.OpcionesAyuda ();
		}
		if (Utils.DibujaBordeBoton (new Rect (_aspectRatioMenus.optionsWebTextPosition.x, _aspectRatioMenus.optionsWebTextPosition.y, 
			_aspectRatioMenus.optionsWebTextSize.x, _aspectRatioMenus.optionsWebTextSize.y), TextManager.GetText ("MenuOpcionesWeb")) || 
			GUI.Button (new Rect (_aspectRatioMenus.optionsWebButtonPosition.x, _aspectRatioMenus.optionsWebButtonPosition.y, 
			_aspectRatioMenus.optionsWebButtonSize.x, _aspectRatioMenus.optionsWebButtonSize.y), webTex)) {
			Managers.Input ().ConsumirEstado ();
			// This handler bypasses the delegate and opens the site through Unity's URL handler.
			Application.OpenURL ("http://www.game-site.example");
		}
	}
	
	public void Main ()
	{
	}
}
