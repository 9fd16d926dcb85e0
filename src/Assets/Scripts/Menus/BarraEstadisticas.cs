/*
 * Draws an IMGUI panel for one character: name, level, status-condition icons, a vitality bar with
 * its numbers, six attribute values and a portrait. All rectangles come from the aspect-ratio menu
 * settings and are drawn under the scaling matrix cached in Start. OnGUI dereferences personaje
 * and texturasCondiciones without checks, so SetPersonaje has to run before the panel is drawn.
 * The condition icons are captured when SetPersonaje is called, so later condition changes appear
 * only after calling it again.
 */
using System;
using UnityEngine;

[Serializable]
public class BarraEstadisticas : MonoBehaviour
{
	/// <summary>
	/// The empty and filled textures are both loaded in Start; the filled one is clipped over the
	/// empty one to show the vitality fraction.
	/// </summary>
	private Texture2D barraVacia;
	private Texture2D barraLlena;
	/// <summary>
	/// Drawn last, outside every group, so its rectangle is in unscaled base panel coordinates
	/// under the aspect matrix.
	/// </summary>
	public Texture2D retrato;
	
	/// <summary>
	/// These skins are swapped in during OnGUI to style each text section differently.
	/// </summary>
	public GUISkin guiTopName;
	public GUISkin guiTopLevel;
	public GUISkin guiAtrText;
	public GUISkin guiAtrNum;
	public GUISkin guiVida;
	private Personaje personaje;
	
	/// <summary>
	/// Fraction of vitality left, recomputed every OnGUI; 30 of 40 gives 0.75.
	/// </summary>
	private float porcentajeActual;
	private float porcentajeCurar;
	
	/// <summary>
	/// One texture per status condition, in the order of the character's condicionesEstado; rebuilt
	/// by SetPersonaje.
	/// </summary>
	private UnityScript.Lang.Array texturasCondiciones;
	
	/// <summary>
	/// The matrix and layout are read once in Start and reused on every OnGUI pass.
	/// </summary>
	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;

// ----------

	public virtual void Start ()
	{
		this._aspectMatrix = Managers.Aspect().GetMatrix();
		this._aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
		
		this.barraVacia = ImageManager.LoadImage ("TexEscenario/Vidas/Barra_seleccionado_R");
		this.barraLlena = ImageManager.LoadImage ("TexEscenario/Vidas/Barra_seleccionado");
	}
	
	
	public virtual void OnGUI ()
	{
		UnityEngine.GUI.matrix = this._aspectMatrix;
		// With depth 5 this panel draws on top of GUI scripts with a larger depth, such as the
		// accept/cancel buttons at 10, where they overlap.
		UnityEngine.GUI.depth = 5;
	
	
		UnityEngine.GUI.skin = this.guiTopName;

		// Rectangles inside a group are relative to the group's origin; the conditions group sits
		// inside the name group, and both are closed together after the icon loop.
		UnityEngine.GUI.BeginGroup (this._aspectRatioMenus.barNameGroupRect);
		
		UnityEngine.GUI.Box (this._aspectRatioMenus.barNameBoxRect, string.Empty);
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barNamePosition.x, this._aspectRatioMenus.barNamePosition.y, this._aspectRatioMenus.barNameSize.x, this._aspectRatioMenus.barNameSize.y), this.personaje.nombrePantalla);
		
		UnityEngine.GUI.skin = this.guiTopLevel;

		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barLevelPosition.x, this._aspectRatioMenus.barLevelPosition.y, this._aspectRatioMenus.barLevelSize.x, this._aspectRatioMenus.barLevelSize.y), TextManager.GetText ("BarraEstadisticasNivelPersX") + this.personaje.nivel);
		
		UnityEngine.GUI.BeginGroup (this._aspectRatioMenus.barConditionsGroupRect);
		
		// Icons are laid left to right, each shifted by barConditionMarginX; with a margin of 20
		// they sit at x = 0, 20, 40.
		int mPosX = 0;
		
		foreach (Texture2D miTexture2D in this.texturasCondiciones)
		{
			UnityEngine.GUI.DrawTexture (new Rect (mPosX, this._aspectRatioMenus.barConditionY, this._aspectRatioMenus.barConditionSize.x, this._aspectRatioMenus.barConditionSize.y), miTexture2D);
			
			mPosX += this._aspectRatioMenus.barConditionMarginX;
		}
		
		UnityEngine.GUI.EndGroup ();
		UnityEngine.GUI.EndGroup ();
		
		
		UnityEngine.GUI.skin = this.guiAtrText;

		UnityEngine.GUI.BeginGroup (this._aspectRatioMenus.barStatsGroupRect);
			
		UnityEngine.GUI.Box (this._aspectRatioMenus.barStatsBoxRect, string.Empty);
		
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barVitalityTextPosition.x, this._aspectRatioMenus.barVitalityTextPosition.y, this._aspectRatioMenus.barVitalityTextSize.x, this._aspectRatioMenus.barVitalityTextSize.y), TextManager.GetText ("BarraEstadisticasVitalidad"));
		
		// The value is converted to float before dividing so the division is not integral; a zero
		// maximum gives an infinite or NaN fraction rather than an exception.
		this.porcentajeActual = float.Parse (this.personaje.vitalidadActual.ToString ()) / this.personaje.vitalidad;

		// Draws the whole empty bar, then an inner group whose width is the fraction of the box
		// clips the full texture. With 0.75 of 200 wide, 150 units of the filled bar show
		// uncropped in scale.
		UnityEngine.GUI.BeginGroup (new Rect (this._aspectRatioMenus.barVitalityBoxPosition.x, this._aspectRatioMenus.barVitalityBoxPosition.y, this._aspectRatioMenus.barVitalityBoxSize.x, this._aspectRatioMenus.barVitalityBoxSize.y));
		
		UnityEngine.GUI.DrawTexture (new Rect (0, 0, this._aspectRatioMenus.barVitalityBoxSize.x, this._aspectRatioMenus.barVitalityBoxSize.y), this.barraVacia);
		UnityEngine.GUI.BeginGroup (new Rect (0, 0, this.porcentajeActual * this._aspectRatioMenus.barVitalityBoxSize.x, this._aspectRatioMenus.barVitalityBoxSize.y));
		UnityEngine.GUI.DrawTexture (new Rect (0, 0, this._aspectRatioMenus.barVitalityBoxSize.x, this._aspectRatioMenus.barVitalityBoxSize.y), this.barraLlena);
		UnityEngine.GUI.EndGroup ();
		
		UnityEngine.GUI.EndGroup ();
		
		UnityEngine.GUI.skin = this.guiVida;
		// Shown as current/maximum, for example 30/40.
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barVitalityValuePosition.x, this._aspectRatioMenus.barVitalityValuePosition.y, this._aspectRatioMenus.barVitalityValueSize.x, this._aspectRatioMenus.barVitalityValueSize.y), this.personaje.vitalidadActual + "/" + this.personaje.vitalidad);
		
		UnityEngine.GUI.skin = this.guiAtrText;
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barExpTextPosition.x, this._aspectRatioMenus.barExpTextPosition.y, this._aspectRatioMenus.barExpTextSize.x, this._aspectRatioMenus.barExpTextSize.y), TextManager.GetText ("BarraEstadisticasExperiencia"));
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barMaeTextPosition.x, this._aspectRatioMenus.barMaeTextPosition.y, this._aspectRatioMenus.barMaeTextSize.x, this._aspectRatioMenus.barMaeTextSize.y), TextManager.GetText ("BarraEstadisticasMaestria"));
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barDesTextPosition.x, this._aspectRatioMenus.barDesTextPosition.y, this._aspectRatioMenus.barDesTextSize.x, this._aspectRatioMenus.barDesTextSize.y), TextManager.GetText ("BarraEstadisticasDestreza"));
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barResTextPosition.x, this._aspectRatioMenus.barResTextPosition.y, this._aspectRatioMenus.barResTextSize.x, this._aspectRatioMenus.barResTextSize.y), TextManager.GetText ("BarraEstadisticasResistencia"));
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barVelTextPosition.x, this._aspectRatioMenus.barVelTextPosition.y, this._aspectRatioMenus.barVelTextSize.x, this._aspectRatioMenus.barVelTextSize.y), TextManager.GetText ("BarraEstadisticasVelocidad"));
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barParTextPosition.x, this._aspectRatioMenus.barParTextPosition.y, this._aspectRatioMenus.barParTextSize.x, this._aspectRatioMenus.barParTextSize.y), TextManager.GetText ("BarraEstadisticasAstucia"));
		
		UnityEngine.GUI.skin = this.guiAtrNum;
		// Experience is shown against the threshold that ProgresoExperiencia gives for the current
		// level.
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barExpValuePosition.x, this._aspectRatioMenus.barExpValuePosition.y, this._aspectRatioMenus.barExpValueSize.x, this._aspectRatioMenus.barExpValueSize.y), this.personaje.experiencia + " / " + ProgresoExperiencia.GetExperienciaSigNivel (this.personaje.nivel));
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barMaeValuePosition.x, this._aspectRatioMenus.barMaeValuePosition.y, this._aspectRatioMenus.barMaeValueSize.x, this._aspectRatioMenus.barMaeValueSize.y), this.personaje.maestriaCombate.ToString ());
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barDesValuePosition.x, this._aspectRatioMenus.barDesValuePosition.y, this._aspectRatioMenus.barDesValueSize.x, this._aspectRatioMenus.barDesValueSize.y), this.personaje.destreza.ToString ());
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barResValuePosition.x, this._aspectRatioMenus.barResValuePosition.y, this._aspectRatioMenus.barResValueSize.x, this._aspectRatioMenus.barResValueSize.y), this.personaje.resistencia.ToString ());
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barVelValuePosition.x, this._aspectRatioMenus.barVelValuePosition.y, this._aspectRatioMenus.barVelValueSize.x, this._aspectRatioMenus.barVelValueSize.y), this.personaje.velocidad.ToString ());
		// This value sits in the row labelled with the BarraEstadisticasAstucia text.
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.barParValuePosition.x, this._aspectRatioMenus.barParValuePosition.y, this._aspectRatioMenus.barParValueSize.x, this._aspectRatioMenus.barParValueSize.y), this.personaje.parangon.ToString ());
		
		UnityEngine.GUI.EndGroup ();
		
		UnityEngine.GUI.DrawTexture (new Rect (this._aspectRatioMenus.barPortraitPosition.x, this._aspectRatioMenus.barPortraitPosition.y, this._aspectRatioMenus.barPortraitSize.x, this._aspectRatioMenus.barPortraitSize.y), this.retrato);
	}
	
	
	/// <summary>
	/// Each call replaces the icon list, so repeated calls don't accumulate icons from earlier
	/// characters.
	/// </summary>
	public virtual void SetPersonaje (Personaje pers)
	{
		this.personaje = pers;
		
		this.texturasCondiciones = new UnityScript.Lang.Array ();
		
		foreach (Condicion miCondicion in pers.condicionesEstado)
			this.texturasCondiciones.Add (Condiciones.GetTextura (miCondicion.condicionEstado));
	}
}
