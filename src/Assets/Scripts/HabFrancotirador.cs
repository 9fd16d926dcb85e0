/*
 * Ability that raises any hit probability below 100 to exactly 100, and on a 20% roll adds 10 to
 * the critical probability. Both are skipped against a defender whose anulaHabilidadesClase is
 * set.
 */
using UnityEngine;

[System.Serializable]
public class HabFrancotirador : Habilidad {

	private int PROBABILIDAD_SUCESO;
	private int PROBABILIDAD_EXTRA_AL_CRITICO;

	public HabFrancotirador() : base(TextManager.GetText("FrancotiradorNombre"), E_HABILIDAD.Francotirador) {
		this.PROBABILIDAD_SUCESO = 20;
		this.PROBABILIDAD_EXTRA_AL_CRITICO = 10;
		this.descripcion = TextManager.GetText("FrancotiradorDesc");
	}

	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque) {
		if(!defensor.anulaHabilidadesClase) {
			if(probabilidad < 100) {
				return 100;
			}
		}
		return probabilidad;
	}

	public override int ProbabilidadAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		if(!defensor.anulaHabilidadesClase) {
			if(probabilidad < 100) {
				return 100;
			}
		}
		return probabilidad;
	}

	/// <summary>
	/// There is no Resumen override for the critical bonus, so the inherited one returns the input
	/// unchanged. The roll is made even when the defender cancels the bonus.
	/// </summary>
	public override int ProbabilidadCriticoAtacando(Personaje atacante, int probabilidad, Personaje defensor) {
		int porcentaje = Random.Range(1,101);
		if(!defensor.anulaHabilidadesClase && porcentaje <= PROBABILIDAD_SUCESO) {
			return probabilidad+this.PROBABILIDAD_EXTRA_AL_CRITICO;
		} else {
			return probabilidad;
		}
	}
}
