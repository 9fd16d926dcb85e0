/*
 * Three-turn condition that burns its bearer for 15% of maximum vitality at each new turn and
 * shows the damage and a burn effect. It then either registers the death or reports the damage to
 * the effects manager.
 */
using UnityEngine;

[System.Serializable]
public class ConDeflagracion : Condicion {

	[System.NonSerialized]
	static int TURNOS = 3;

	private float PORCENTAJE_DANNO;

	public ConDeflagracion():base(TextManager.GetText("DeflagracionNombre"),E_CONDICION.Deflagracion,TURNOS) {
		this.descripcion = TextManager.GetText("AuraDeflagracionDesc");
		this.PORCENTAJE_DANNO = 0.15f;
	}


	public override void NuevoTurno(Personaje pers) {
		Escenario esc = this.GetEscenario();

		// Truncated after the float math: vitalidad 50 gives 7.
		int vid = (int)(pers.vitalidad * this.PORCENTAJE_DANNO);

		pers.vitalidadActual = pers.vitalidadActual - vid;
		esc.StartCoroutine(esc.GetGestorGameObjects().ImprimirDanno(vid,pers));

		esc.GetGestorGameObjects().CrearDeflagracion(pers);

		if(pers.vitalidadActual <= 0) {
			Managers.Muertos().AgregarPersonajeMuerto(pers);	
		} else {
			Managers.Efectos().RecibeDanno(pers,vid);	
		}
	}
}
