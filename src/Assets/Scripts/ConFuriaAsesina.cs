/*
 * Condition, not flagged as an aura, that raises its bearer's outgoing damage by 30% and cuts
 * incoming damage by 30%. In exchange it takes 25 points off the hit probability when attacking.
 * Each hook has a Resumen twin with the identical formula.
 */
using UnityEngine;

[System.Serializable]
public class ConFuriaAsesina : Condicion {

	private float PORCENTAJE_PROTECCION;
	private float PORCENTAJE_DANNO;
	/// <summary>
	/// Subtracted as flat points from the probability, not as a fraction.
	/// </summary>
	private int PORCENTAJE_PRECISION;

	public ConFuriaAsesina():base(TextManager.GetText("FuriaAsesinaNombre"),E_CONDICION.FuriaAsesina) {
		this.PORCENTAJE_PROTECCION = 0.30f;
		this.PORCENTAJE_DANNO = 0.30f;
		this.PORCENTAJE_PRECISION = 25;
		this.descripcion = TextManager.GetText("AuraFuriaAsesinaDesc");
	}

	public override int DannoAtacando(Personaje atacante, int danno, Personaje defensor) {
		// Truncates after the float math: 10 damage gives 13, and 7 gives 9.
		return (int)(danno + (danno * this.PORCENTAJE_DANNO));
	}

	public override int DannoAtacandoResumen(Personaje atacante, int danno, Personaje defensor) {
		return (int)(danno + (danno * this.PORCENTAJE_DANNO));
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor) {
		return (int)(danno - (danno*this.PORCENTAJE_PROTECCION));
	}

	public override int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor) {
		return (int)(danno - (danno*this.PORCENTAJE_PROTECCION));
	}

	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque) {
		return probabilidad-this.PORCENTAJE_PRECISION;
	}

	public override int ProbabilidadAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad-this.PORCENTAJE_PRECISION;
	}
	
}
