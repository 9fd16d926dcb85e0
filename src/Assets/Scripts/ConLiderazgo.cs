/*
 * Aura condition that adds 20 points of hit probability when attacking and gives a 5% chance of an
 * extra attack. Both bonuses are ignored against a rival whose anulaHabilidadesClase is set.
 */
using UnityEngine;

[System.Serializable]
public class ConLiderazgo : Condicion {

	private int PORCENTAJE_PRECISION;
	private int PROBABILIDAD_ATAQUE_EXTRA;

	public ConLiderazgo():base(TextManager.GetText("LiderazgoNombre"),E_CONDICION.Liderazgo) {
		this.PORCENTAJE_PRECISION = 20;
		this.PROBABILIDAD_ATAQUE_EXTRA = 5;
		this.descripcion = TextManager.GetText("AuraLiderazgoDesc");
		this.isAura = true;
	}

	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque) {
		if(defensor.anulaHabilidadesClase) {
			return probabilidad;
		} else {
			return probabilidad + this.PORCENTAJE_PRECISION;
		}

	}

	public override int ProbabilidadAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		if(defensor.anulaHabilidadesClase) {
			return probabilidad;
		} else {
			return probabilidad + this.PORCENTAJE_PRECISION;
		}
	}

	public override bool AtaqueExtra(Personaje pers, Personaje rival) {
		// Range(1,101) on ints yields 1 to 100, so values up to 5 pass, a 5 in 100 chance. The
		// roll is made even when the rival cancels the bonus.
		int porcentaje = Random.Range(1,101);
		if(!rival.anulaHabilidadesClase) {	
			if(porcentaje <= PROBABILIDAD_ATAQUE_EXTRA) {
				this.CrearDestelloHabilidad(pers,this.nombre);
				return true;
			}
		}
		return false;
	}
}
