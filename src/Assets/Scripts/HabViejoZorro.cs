/*
 * Ability that multiplies its bearer's hit probability by 1.5 when attacking, truncated, and
 * returns 0 from AstuciaDobleAtaqueDefendiendo when defending.
 */
using UnityEngine;

[System.Serializable]
public class HabViejoZorro : Habilidad {

	private float PORCENTAJE;

	public HabViejoZorro() : base(TextManager.GetText("ViejoZorroNombre"),E_HABILIDAD.ViejoZorro) {
		this.PORCENTAJE = 1.5f;
		this.descripcion = TextManager.GetText("ViejoZorroDesc");
	}

	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque) {
		// There is no cap: 70 becomes 105, and 33 becomes 49.
		return (int)(probabilidad*this.PORCENTAJE);
	}

	public override int ProbabilidadAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return (int)(probabilidad*this.PORCENTAJE);
	}

	public override int AstuciaDobleAtaqueDefendiendo(Personaje atacante, int astucia, Personaje defensor) {
		return 0;
	}
}
