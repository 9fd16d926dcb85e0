/*
 * Draws the heal preview panel: two portraits, a "heal to" line with the target's name, a life bar
 * and the values current/total and +amount. The bar is three textures stacked in clipping groups.
 * The empty one is at full width, the green one reaches the life after healing, and the full one
 * reaches the current life, so the green strip shows the gain.
 */
using System;
using UnityEngine;

[Serializable]
public class ResumenSanar : MonoBehaviour
{
	public string nombre;
	public int vidaTotal;
	public int vidaActual;
	public int vidaACurar;
	public Texture2D retratoIzq;
	public Texture2D retratoDer;
	
	public GUISkin skin;
	
	/// <summary>
	/// Loaded once in Start; each is drawn at full bar size and cut to width by a group, so it is
	/// cropped rather than stretched.
	/// </summary>
	private Texture2D barraVacia;
	private Texture2D barraLlena;
	private Texture2D barraCurar;
	
	/// <summary>
	/// Recomputed on every OnGUI from the public fields, so changes show on the next frame.
	/// </summary>
	private float porcentajeActual;
	private float porcentajeCurar;
	
	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;

// ----------

	public virtual void Start ()
	{
		this._aspectMatrix = Managers.Aspect().GetMatrix();
		this._aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
		
		this.barraVacia = ImageManager.LoadImage ("TexEscenario/Vidas/Barra_seleccionado_R");
		this.barraLlena = ImageManager.LoadImage ("TexEscenario/Vidas/Barra_seleccionado");
		this.barraCurar = ImageManager.LoadImage ("TexEscenario/Vidas/Vida_verde");
	}
	
	
	public virtual void OnGUI ()
	{
		UnityEngine.GUI.matrix = this._aspectMatrix;
		UnityEngine.GUI.depth = 5;
		UnityEngine.GUI.skin = this.skin;
		
		UnityEngine.GUI.BeginGroup (this._aspectRatioMenus.healGroupRect);
		
		UnityEngine.GUI.Box (this._aspectRatioMenus.healBoxRect, string.Empty);
		
		UnityEngine.GUI.DrawTexture (new Rect (this._aspectRatioMenus.healPortraitLeftPosition.x, this._aspectRatioMenus.healPortraitLeftPosition.y, this._aspectRatioMenus.healPortraitLeftSize.x, this._aspectRatioMenus.healPortraitLeftSize.y), this.retratoIzq);
		UnityEngine.GUI.DrawTexture (new Rect (this._aspectRatioMenus.healPortraitRightPosition.x, this._aspectRatioMenus.healPortraitRightPosition.y, this._aspectRatioMenus.healPortraitRightSize.x, this._aspectRatioMenus.healPortraitRightSize.y), this.retratoDer);
		
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.healToPosition.x, this._aspectRatioMenus.healToPosition.y, this._aspectRatioMenus.healToSize.x, this._aspectRatioMenus.healToSize.y), TextManager.GetText ("ResumenSanarA") + " " + this.nombre);
		
		// Barra de vida: la actual y, encima, lo que se va a curar
		this.porcentajeActual = float.Parse (this.vidaActual.ToString ()) / this.vidaTotal;
		// Example: vidaTotal 40, vidaActual 10 and vidaACurar 20 give 0.25 and 0.75, so green
		// fills from 25% to 75% of the bar and the full texture covers the first 25%.
		this.porcentajeCurar = float.Parse ((this.vidaActual + this.vidaACurar).ToString ()) / this.vidaTotal;
		
		// This group is the bar box and clips any fraction above 1, so healing past vidaTotal
		// cannot draw outside the box.
		UnityEngine.GUI.BeginGroup (new Rect (this._aspectRatioMenus.healBarBoxPosition.x, this._aspectRatioMenus.healBarBoxPosition.y, this._aspectRatioMenus.healBarBoxSize.x, this._aspectRatioMenus.healBarBoxSize.y));
		
		UnityEngine.GUI.DrawTexture (new Rect (0, 0, this._aspectRatioMenus.healBarBoxSize.x, this._aspectRatioMenus.healBarBoxSize.y), this.barraVacia);
		UnityEngine.GUI.BeginGroup (new Rect (0, 0, this.porcentajeCurar * this._aspectRatioMenus.healBarBoxSize.x, this._aspectRatioMenus.healBarBoxSize.y));
		UnityEngine.GUI.DrawTexture (new Rect (0, 0, this._aspectRatioMenus.healBarBoxSize.x, this._aspectRatioMenus.healBarBoxSize.y), this.barraCurar);
		UnityEngine.GUI.EndGroup ();
		// Drawn after the green layer so the current life covers it; reversing the order would
		// hide the current-life part.
		UnityEngine.GUI.BeginGroup (new Rect (0, 0, this.porcentajeActual * this._aspectRatioMenus.healBarBoxSize.x, this._aspectRatioMenus.healBarBoxSize.y));
		UnityEngine.GUI.DrawTexture (new Rect (0, 0, this._aspectRatioMenus.healBarBoxSize.x, this._aspectRatioMenus.healBarBoxSize.y), this.barraLlena);
		UnityEngine.GUI.EndGroup ();
		
		UnityEngine.GUI.EndGroup ();
		
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.healVitalityTextPosition.x, this._aspectRatioMenus.healVitalityTextPosition.y, this._aspectRatioMenus.healVitalityTextSize.x, this._aspectRatioMenus.healVitalityTextSize.y), TextManager.GetText ("BarraEstadisticasVitalidad"));
		// Shows current over total, such as "10/40", and the gain as "+20".
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.healVitalityCurrentValuePosition.x, this._aspectRatioMenus.healVitalityCurrentValuePosition.y, this._aspectRatioMenus.healVitalityCurrentValueSize.x, this._aspectRatioMenus.healVitalityCurrentValueSize.y), this.vidaActual + "/" + this.vidaTotal);
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.healVitalityPlusValuePosition.x, this._aspectRatioMenus.healVitalityPlusValuePosition.y, this._aspectRatioMenus.healVitalityPlusValueSize.x, this._aspectRatioMenus.healVitalityPlusValueSize.y), "+" + this.vidaACurar);
		
		UnityEngine.GUI.EndGroup ();
	}
}
