/*
 * Ability with a 30% chance, rolled from 1 to 100, of winning initiative over a rival, with a
 * flash on success. A rival whose anulaHabilidadesClase is set blocks it.
 */
using UnityEngine;

[System.Serializable]
public class HabIniciativa : Habilidad {

	private int PROBABILIDAD;


	public HabIniciativa() : base(TextManager.GetText("IniciativaNombre"),E_HABILIDAD.Iniciativa) {
		this.PROBABILIDAD = 30;
		this.descripcion = TextManager.GetText("IniciativaDesc");
	}

	public override bool Iniciativa(Personaje pers, Personaje rival) {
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
