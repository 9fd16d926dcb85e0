/*
 * Ability that adds 10% damage when attacking and removes 10% when defending. Both apply only if
 * its bearer's level is at least three above the opponent's.
 */
using UnityEngine;

[System.Serializable]
public class HabVeterania : Habilidad {

	private float PORCENTAJE;

	public HabVeterania() : base(TextManager.GetText("VeteraniaNombre"),E_HABILIDAD.Veterania) {
		this.PORCENTAJE = 0.10f;
		this.descripcion = TextManager.GetText("VeteraniaDesc");
	}

	public override int DannoAtacando(Personaje atacante, int danno, Personaje defensor) {
		// Level 8 against 5 gets the bonus and 7 against 5 does not; with the bonus, 20 damage
		// becomes 22.
		if(atacante.nivel < (defensor.nivel + 3)) {
			return danno;
		} else {
			return (int) (danno + (danno*this.PORCENTAJE));
		}
	}

	public override int DannoAtacandoResumen(Personaje atacante, int danno, Personaje defensor) {
		if(atacante.nivel < (defensor.nivel + 3)) {
			return danno;
		} else {
			return (int) (danno + (danno*this.PORCENTAJE));
		}
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor) {
		// Uses the same threshold from the defender's side; with the reduction, 25 damage becomes
		// 22.
		if(defensor.nivel < (atacante.nivel + 3)) {
			return danno;
		} else {
			return (int) (danno - (danno*this.PORCENTAJE));
		}
	}

	public override int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor) {
		if(defensor.nivel < (atacante.nivel + 3)) {
			return danno;
		} else {
			return (int) (danno - (danno*this.PORCENTAJE));
		}
	}
}
