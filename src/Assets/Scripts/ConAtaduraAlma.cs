/*
 * One-turn condition whose new-turn hook marks its bearer as already moved in the scenario.
 */
using UnityEngine;

[System.Serializable]
public class ConAtaduraAlma : Condicion {

	/// <summary>
	/// Passed to the base as the duration, so the condition expires on its first ReducirTurno.
	/// </summary>
	[System.NonSerialized]
	static int TURNOS = 1;

	public ConAtaduraAlma():base(TextManager.GetText("AtaduraAlmaNombre"),E_CONDICION.AtaduraAlma,TURNOS) {
		this.descripcion = TextManager.GetText("AuraAtaduraAlmaDesc");
	}

	public override void NuevoTurno(Personaje pers) {
		this.GetEscenario().MarcarPersonajeMovido(pers);
	}
}
