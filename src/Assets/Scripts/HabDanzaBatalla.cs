/*
 * Ability with a 20% chance per check of granting an extra attack, with a flash when it fires. It
 * never fires against a rival whose anulaHabilidadesClase is set.
 */
using UnityEngine;

[System.Serializable]
public class HabDanzaBatalla : Habilidad {

	private int PROBABILIDAD;

	public HabDanzaBatalla():base(TextManager.GetText("DanzaBatallaNombre"),E_HABILIDAD.DanzaBatalla) {
		this.PROBABILIDAD = 20;
		this.descripcion = TextManager.GetText("DanzaBatallaDesc");
	}

	public override bool AtaqueExtra(Personaje pers, Personaje rival) {
		int porcentaje = Random.Range(1,101);
		if(!rival.anulaHabilidadesClase) {	
			if(porcentaje <= PROBABILIDAD) {
				this.CrearDestelloHabilidad(pers,this.nombre);
				return true;
			}
		}
		return false;
	}
}
