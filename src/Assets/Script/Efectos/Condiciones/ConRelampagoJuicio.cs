/*
 * Aura condition cast on enemies by HabRelampagoJuicio. On each NuevoTurno it takes 15% of maximum
 * vitalidad from current vitalidad, never leaving it below 1, then shows the damage number and
 * lightning effect and passes the damage on.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class ConRelampagoJuicio : Condicion
{	
	private float PORCENTAJE = 0.15f;
	
	public ConRelampagoJuicio() : base(TextManager.GetText("RelampagoJuicioNombre"), E_CONDICION.RelampagoJuicio)
	{
		descripcion = TextManager.GetText("AuraRelampagoJuicioDesc");
		isAura = true;
	}

	public override void NuevoTurno(Personaje pers)
	{	
		Escenario escenario = GetEscenario();
		// Based on maximum vitalidad and truncated: 120 gives (int)18.0 = 18, while 10 gives
		// (int)1.5 = 1.
		int danno = (int)(pers.vitalidad * PORCENTAJE);
		pers.vitalidadActual -= danno;
		if(pers.vitalidadActual <= 0)
			pers.vitalidadActual = 1;
		escenario.StartCoroutine(escenario.GetGestorGameObjects().ImprimirDanno(danno, pers));
		escenario.GetGestorGameObjects().CrearRelampagoJuicio(pers);
		if(pers.vitalidadActual <= 0)
			Managers.Muertos().AgregarPersonajeMuerto(pers);
		else
			Managers.Efectos().RecibeDanno(pers, danno);
	}
}
