/*
 * Heals the attacker by a quarter of each damage it inflicts, truncated to an int and capped so
 * vitality never exceeds maximum, then starts a coroutine on the scene to show the amount healed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabLadronVida : Habilidad
{
	private float PORCENTAJE;
	
	//CONSTRUCTOR SIMPLE
	public HabLadronVida() : base(TextManager.GetText("LadronVidaNombre"), E_HABILIDAD.LadronVida)
	{
		PORCENTAJE = 0.25f;
		descripcion = TextManager.GetText("LadronVidaDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override void InfligeDanno(Personaje atacante, int danno, Personaje defensor){
		
		Escenario escenario = GetEscenario();
		
		//Cura la VIDA
		int curacion = (int) (danno * PORCENTAJE);
		
		// With a maximum of 30, current 28 and damage 20, the heal of 5 is cut to 2.
		if(curacion + atacante.vitalidadActual > atacante.vitalidad){
			curacion = atacante.vitalidad - atacante.vitalidadActual;
		}
		
		atacante.vitalidadActual = atacante.vitalidadActual + curacion;
		escenario.StartCoroutine(escenario.GetGestorGameObjects().ImprimirVida(curacion, atacante));
	}
}
