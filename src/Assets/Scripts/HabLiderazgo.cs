/*
 * Ability that spreads the Liderazgo condition as an aura with a reach of 1 to allies. causaAura
 * flags it as an aura source.
 */
using UnityEngine;

[System.Serializable]
public class HabLiderazgo : Habilidad {

	public HabLiderazgo() : base(TextManager.GetText("LiderazgoNombre"),E_HABILIDAD.Liderazgo) {
		this.descripcion = TextManager.GetText("LiderazgoDesc");
		this.causaAura = true;
	}

	public override E_CONDICION CondicionCausada() {
		return E_CONDICION.Liderazgo;
	}

	public override int AlcanceAura() {
		return 1;
	}

	public override bool IsAuraParaAliados() {
		return true;
	}

}
