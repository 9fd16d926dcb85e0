/*
 * Each time this character inflicts damage, a roll from 1 to 100 of 20 or less (a 20% chance)
 * spawns the deflagration effect on the defender and adds the Deflagracion condition to it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabDeflagracion : Habilidad
{
	private int PROBABILIDAD;
	
	//CONSTRUCTOR SIMPLE
	public HabDeflagracion() : base(TextManager.GetText("DeflagracionNombre"), E_HABILIDAD.Deflagracion)
	{
		PROBABILIDAD = 20;
		descripcion = TextManager.GetText("DeflagracionDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override void InfligeDanno(Personaje atacante, int danno, Personaje defensor) {
		
		int porcentaje = UnityEngine.Random.Range(1, 101);
		
		if(porcentaje <= PROBABILIDAD) {
			
			Escenario escenario = GetEscenario();
			
			escenario.GetGestorGameObjects().CrearDeflagracion(defensor);
			Condiciones.AgregarCondicion(defensor, E_CONDICION.Deflagracion);
		}
	}
}
