/*
 * Aura condition that lowers its bearer's hit and critical probabilities by 10 flat points when
 * attacking, in both the real and the Resumen hooks.
 */
using UnityEngine;

[System.Serializable]
public class ConSeduccion : Condicion {

	/// <summary>
	/// Flat points, not a fraction.
	/// </summary>
	private int PORCENTAJE;

	public ConSeduccion():base(TextManager.GetText("SeduccionNombre"),E_CONDICION.Seduccion) {
		this.PORCENTAJE = 10;
		this.descripcion = TextManager.GetText("AuraSeduccionDesc");
		this.isAura = true;
	}


	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque) {
		// No clamp here: a probability of 5 becomes -5 and is passed on as is.
		return probabilidad-this.PORCENTAJE;
	}

	public override int ProbabilidadAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad-this.PORCENTAJE;
	}

	public override int ProbabilidadCriticoAtacando(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad-this.PORCENTAJE;
	}

	public override int ProbabilidadCriticoAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad-this.PORCENTAJE;
	}

}
