/*
 * Ability that reduces damage to zero when the attacker is flagged as a fire or ice mage. Only the
 * real hook flashes the ability name, while the Resumen hook just returns the value.
 */
using UnityEngine;

[System.Serializable]
public class HabDiscipuloVacio : Habilidad {

	public HabDiscipuloVacio() : base(TextManager.GetText("DiscipuloVacioNombre"),E_HABILIDAD.DiscipuloVacio) {
		this.descripcion = TextManager.GetText("DiscipuloVacioDesc");
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor) {
		if(atacante.esMagoFuego || atacante.esMagoHielo) {
			this.CrearDestelloHabilidad(defensor,this.nombre);
			return 0;
		} else {
			return danno;
		}
	}

	public override int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor) {
		if(atacante.esMagoFuego || atacante.esMagoHielo) {
			return 0;
		} else {
			return danno;
		}
	}
}
