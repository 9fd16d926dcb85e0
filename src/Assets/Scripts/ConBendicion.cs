/*
 * Aura condition that heals its bearer by a tenth of maximum vitality at each new turn, never past
 * the maximum, and shows the healed amount.
 */
using UnityEngine;

[System.Serializable]
public class ConBendicion : Condicion {

	private float PORCENTAJE;

	public ConBendicion():base(TextManager.GetText("BendicionNombre"),E_CONDICION.Bendicion) {
		this.PORCENTAJE = 0.10f;
		this.descripcion = TextManager.GetText("AuraBendicionDesc");
		this.isAura = true;
	}

	public override void NuevoTurno(Personaje pers) {
		Escenario esc = this.GetEscenario();

		int vid = (int)(pers.vitalidad * this.PORCENTAJE);

		// Caps the heal at the missing vitality: vitalidad 100 and actual 95 heal 5, not 10.
		if(vid+pers.vitalidadActual > pers.vitalidad) {
			vid = pers.vitalidad - pers.vitalidadActual;
		}

		pers.vitalidadActual = pers.vitalidadActual + vid;
		esc.StartCoroutine(esc.GetGestorGameObjects().ImprimirVida(vid,pers));
	}
}
