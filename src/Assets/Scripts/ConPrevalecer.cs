/*
 * Condition that gives its bearer a flat 5-point edge in every probability hook it overrides: plus
 * 5 to hit and to crit when attacking, and minus 5 from the probability passed in when defending.
 * It also cuts incoming damage by 10%. It is not flagged as an aura and has no
 * anulaHabilidadesClase check.
 */
using UnityEngine;

[System.Serializable]
public class ConPrevalecer : Condicion {

	private float PORCENTAJE_PROTECCION;
	/// <summary>
	/// Flat points, shared by all six probability hooks.
	/// </summary>
	private int PORCENTAJE;

	public ConPrevalecer():base(TextManager.GetText("PrevalecerNombre"),E_CONDICION.Prevalecer) {
		this.PORCENTAJE_PROTECCION = 0.10f;
		this.PORCENTAJE = 5;
		this.descripcion = TextManager.GetText("AuraPrevalecerDesc");
	}

	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque) {
		return probabilidad+this.PORCENTAJE;
	}

	public override int ProbabilidadAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad+this.PORCENTAJE;
	}

	public override int ProbabilidadDefendiendo(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad-this.PORCENTAJE;
	}

	public override int ProbabilidadDefendiendoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad-this.PORCENTAJE;
	}

	public override int ProbabilidadCriticoAtacando(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad+this.PORCENTAJE;
	}

	public override int ProbabilidadCriticoAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad+this.PORCENTAJE;
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor) {
		// Truncates: 25 damage minus 2.5 becomes 22.
		return (int)(danno - (danno*this.PORCENTAJE_PROTECCION));
	}

	public override int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor) {
		return (int)(danno - (danno*this.PORCENTAJE_PROTECCION));
	}
}
