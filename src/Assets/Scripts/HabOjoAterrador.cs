/*
 * Ability with a 20% chance of triggering on a defender and spawning the matching visual on it.
 * Unlike its siblings it has no anulaHabilidadesClase check.
 */
using UnityEngine;

[System.Serializable]
public class HabOjoAterrador : Habilidad {

	private int PROBABILIDAD;

	public HabOjoAterrador() : base(TextManager.GetText("OjoAterradorNombre"),E_HABILIDAD.OjoAterrador) {
		this.PROBABILIDAD = 20;
		this.descripcion = TextManager.GetText("OjoAterradorDesc");
	}

	public override bool OjoAterrador(Personaje atacante, Personaje defensor) {
		int porcentaje = Random.Range(1,101);
		if(porcentaje <= PROBABILIDAD) {
			this.GetEscenario().GetGestorGameObjects().CrearOjoAterrador(defensor);
			return true;
		}
		return false;
	}
}
