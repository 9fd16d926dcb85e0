/*
 * Ability with a 10% chance of cutting an incoming hit to zero with a flash, skipped against an
 * attacker whose anulaHabilidadesClase is set. Its inherited Resumen hook keeps the full damage.
 */
using UnityEngine;

[System.Serializable]
public class HabSinDolor : Habilidad {

	private int PROBABILIDAD;

	public HabSinDolor():base(TextManager.GetText("SinDolorNombre"),E_HABILIDAD.SinDolor) {
		this.PROBABILIDAD = 10;
		this.descripcion = TextManager.GetText("SinDolorDesc");
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor) {
		int porcentaje = Random.Range(1,101);
		if(!atacante.anulaHabilidadesClase && porcentaje <= PROBABILIDAD) {
			this.CrearDestelloHabilidad(defensor,this.nombre);
			return 0;
		} else {
			return danno;
		}	
	}
}
