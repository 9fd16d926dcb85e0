/*
 * Aura condition that drains 10% of its bearer's maximum vitality at each new turn and shows the
 * damage with its matching visual effect. It then either registers the death or reports the
 * damage.
 */
using UnityEngine;

[System.Serializable]
public class ConLamentoEspectral : Condicion {

	private float PORCENTAJE;

	public ConLamentoEspectral():base(TextManager.GetText("LamentoEspectralNombre"),E_CONDICION.LamentoEspectral) {
		this.PORCENTAJE=0.10f;
		this.descripcion = TextManager.GetText("AuraLamentoEspectralDesc");
		this.isAura = true;
	}

	public override void NuevoTurno(Personaje pers) {
		int vid = (int)(pers.vitalidad * this.PORCENTAJE);

		pers.vitalidadActual = pers.vitalidadActual - vid;

		Escenario esc = this.GetEscenario();

		esc.StartCoroutine(esc.GetGestorGameObjects().ImprimirDanno(vid,pers));

		esc.GetGestorGameObjects().CrearLamentoEspectral(pers);

		// Zero or below counts as dead, and RecibeDanno only runs for survivors.
		if(pers.vitalidadActual <= 0) {
			Managers.Muertos().AgregarPersonajeMuerto(pers);	
		} else {
			Managers.Efectos().RecibeDanno(pers,vid);	
		}
	}
}
