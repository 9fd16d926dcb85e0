/*
 * Aura condition that halves the damage its bearer takes, using the same formula in the real hook
 * and the Resumen hook.
 */
using UnityEngine;

[System.Serializable]
public class ConEscolta : Condicion {

	private float PORCENTAJE;

	public ConEscolta():base(TextManager.GetText("EscoltaNombre"),E_CONDICION.Escolta) {
		this.PORCENTAJE = 0.50f;
		this.descripcion = TextManager.GetText("AuraEscoltaDesc");
		this.isAura = true;
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor) {
		// Truncates: 15 damage becomes 7.
		return (int)(danno*this.PORCENTAJE);
	}

	public override int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor) {
		return (int)(danno*this.PORCENTAJE);
	}
}
