/*
 * Draws the combat preview panel: two portraits, the attacker and defender names around "VS", and
 * a middle column of localised row titles. On each side it shows the life, attacks, damage, hit
 * chance and critical chance that other code writes into the public fields. Every rect is built
 * from a position and a size held by the cached ARMenusBase, inside one group, so the whole layout
 * moves with combatGroupRect.
 */
using System;
using UnityEngine;

[Serializable]
public class ResumenCombate : MonoBehaviour
{
	/// <summary>
	/// These public fields are only read here; whatever sets them decides what the panel shows, and
	/// values are drawn as given.
	/// </summary>
	public string nombreAtacante;
	public string nombreDefensor;
	public int vidaActualAtacante;
	public int vidaActualDefensor;
	public int numeroAtaquesAtacante;
	public int numeroAtaquesDefensor;
	public int dannoAtacante;
	public int dannoDefensor;
	public int posibilidadAcertarAtacante;
	public int posibilidadAcertarDefensor;
	public int posibilidadCriticoAtacante;
	public int posibilidadCriticoDefensor;
	public Texture2D retratoIzq;
	public Texture2D retratoDer;
	
	public GUISkin skin;
	
	/// <summary>
	/// Cached in Start from the aspect manager, so OnGUI does not query it every frame.
	/// </summary>
	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;

// ----------

	public virtual void Start ()
	{
		this._aspectMatrix = Managers.Aspect().GetMatrix();
		this._aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
	}
	
	
	public virtual void OnGUI ()
	{
		// All rects below are drawn through this matrix rather than in raw screen pixels.
		UnityEngine.GUI.matrix = this._aspectMatrix;
		// In Unity's immediate GUI a lower depth draws on top, so the turn banner, at depth 1,
		// covers this panel if both are showing.
		UnityEngine.GUI.depth = 5;
		UnityEngine.GUI.skin = this.skin;
		
		// Inside the group, every rect is relative to the group's corner and clipped to it; the
		// EndGroup at the end must match this call.
		UnityEngine.GUI.BeginGroup (this._aspectRatioMenus.combatGroupRect);
		
		// The text is empty, so only the skin's box background is drawn behind the panel.
		UnityEngine.GUI.Box (this._aspectRatioMenus.combatBoxRect, string.Empty);
		
		UnityEngine.GUI.DrawTexture (new Rect (this._aspectRatioMenus.combatPortraitLeftPosition.x, this._aspectRatioMenus.combatPortraitLeftPosition.y, this._aspectRatioMenus.combatPortraitLeftSize.x, this._aspectRatioMenus.combatPortraitLeftSize.y), this.retratoIzq);
		UnityEngine.GUI.DrawTexture (new Rect (this._aspectRatioMenus.combatPortraitRightPosition.x, this._aspectRatioMenus.combatPortraitRightPosition.y, this._aspectRatioMenus.combatPortraitRightSize.x, this._aspectRatioMenus.combatPortraitRightSize.y), this.retratoDer);
		
		// The names sit on either side of a fixed "VS", which does not come from TextManager.
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatAtackerNamePosition.x, this._aspectRatioMenus.combatAtackerNamePosition.y, this._aspectRatioMenus.combatAtackerNameSize.x, this._aspectRatioMenus.combatAtackerNameSize.y), this.nombreAtacante);
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatVSPosition.x, this._aspectRatioMenus.combatVSPosition.y, this._aspectRatioMenus.combatVSSize.x, this._aspectRatioMenus.combatVSSize.y), "VS");
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatDefenderNamePosition.x, this._aspectRatioMenus.combatDefenderNamePosition.y, this._aspectRatioMenus.combatDefenderNameSize.x, this._aspectRatioMenus.combatDefenderNameSize.y), this.nombreDefensor);
		
		// Attacker column: every value shares combatValuesSize and only its position changes. Hit
		// and critical chances get a "%" appended, so 75 shows as "75%".
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatAtackerVitalityValuePosition.x, this._aspectRatioMenus.combatAtackerVitalityValuePosition.y, this._aspectRatioMenus.combatValuesSize.x, this._aspectRatioMenus.combatValuesSize.y), this.vidaActualAtacante.ToString ());
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatAtackerAtacksValuePosition.x, this._aspectRatioMenus.combatAtackerAtacksValuePosition.y, this._aspectRatioMenus.combatValuesSize.x, this._aspectRatioMenus.combatValuesSize.y), this.numeroAtaquesAtacante.ToString ());
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatAtackerDamageValuePosition.x, this._aspectRatioMenus.combatAtackerDamageValuePosition.y, this._aspectRatioMenus.combatValuesSize.x, this._aspectRatioMenus.combatValuesSize.y), this.dannoAtacante.ToString ());
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatAtackerPossibilityValuePosition.x, this._aspectRatioMenus.combatAtackerPossibilityValuePosition.y, this._aspectRatioMenus.combatValuesSize.x, this._aspectRatioMenus.combatValuesSize.y), this.posibilidadAcertarAtacante + "%");
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatAtackerCriticValuePosition.x, this._aspectRatioMenus.combatAtackerCriticValuePosition.y, this._aspectRatioMenus.combatValuesSize.x, this._aspectRatioMenus.combatValuesSize.y), this.posibilidadCriticoAtacante + "%");
		
		// Row titles are drawn once in the middle for both sides; a key missing from the loaded
		// language shows the key itself.
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatVitalityTextPosition.x, this._aspectRatioMenus.combatVitalityTextPosition.y, this._aspectRatioMenus.combatTextsSize.x, this._aspectRatioMenus.combatTextsSize.y), TextManager.GetText ("BarraEstadisticasVitalidad"));
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatAtacksTextPosition.x, this._aspectRatioMenus.combatAtacksTextPosition.y, this._aspectRatioMenus.combatTextsSize.x, this._aspectRatioMenus.combatTextsSize.y), TextManager.GetText ("ResumenCombateAtaques"));
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatDamageTextPosition.x, this._aspectRatioMenus.combatDamageTextPosition.y, this._aspectRatioMenus.combatTextsSize.x, this._aspectRatioMenus.combatTextsSize.y), TextManager.GetText ("ResumenCombateDanno"));
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatPossibilityTextPosition.x, this._aspectRatioMenus.combatPossibilityTextPosition.y, this._aspectRatioMenus.combatTextsSize.x, this._aspectRatioMenus.combatTextsSize.y), TextManager.GetText ("ResumenCombateAcierto"));
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatCriticTextPosition.x, this._aspectRatioMenus.combatCriticTextPosition.y, this._aspectRatioMenus.combatTextsSize.x, this._aspectRatioMenus.combatTextsSize.y), TextManager.GetText ("ResumenCombateCritico"));
		
		// The defender column mirrors the attacker one row for row, with its own positions.
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatDefenderVitalityValuePosition.x, this._aspectRatioMenus.combatDefenderVitalityValuePosition.y, this._aspectRatioMenus.combatValuesSize.x, this._aspectRatioMenus.combatValuesSize.y), this.vidaActualDefensor.ToString ());
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatDefenderAtacksValuePosition.x, this._aspectRatioMenus.combatDefenderAtacksValuePosition.y, this._aspectRatioMenus.combatValuesSize.x, this._aspectRatioMenus.combatValuesSize.y), this.numeroAtaquesDefensor.ToString ());
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatDefenderDamageValuePosition.x, this._aspectRatioMenus.combatDefenderDamageValuePosition.y, this._aspectRatioMenus.combatValuesSize.x, this._aspectRatioMenus.combatValuesSize.y), this.dannoDefensor.ToString ());
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatDefenderPossibilityValuePosition.x, this._aspectRatioMenus.combatDefenderPossibilityValuePosition.y, this._aspectRatioMenus.combatValuesSize.x, this._aspectRatioMenus.combatValuesSize.y), this.posibilidadAcertarDefensor + "%");
		UnityEngine.GUI.Label (new Rect (this._aspectRatioMenus.combatDefenderCriticValuePosition.x, this._aspectRatioMenus.combatDefenderCriticValuePosition.y, this._aspectRatioMenus.combatValuesSize.x, this._aspectRatioMenus.combatValuesSize.y), this.posibilidadCriticoDefensor + "%");
		
		UnityEngine.GUI.EndGroup ();
	}
}
