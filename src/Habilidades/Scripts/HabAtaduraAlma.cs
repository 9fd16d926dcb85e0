/*
 * Each time this character inflicts damage, a roll of 25 or less (a 25% chance) spawns the
 * soul-binding effect object on the defender and adds the AtaduraAlma condition to it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabAtaduraAlma : Habilidad
{
	private int PROBABILIDAD;
	
	//CONSTRUCTOR SIMPLE
	public HabAtaduraAlma() : base(TextManager.GetText("AtaduraAlmaNombre"), E_HABILIDAD.AtaduraAlma)
	{
		PROBABILIDAD = 25;
		descripcion = TextManager.GetText("AtaduraAlmaDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override void InfligeDanno(Personaje atacante, int danno, Personaje defensor) {
		
		// Unity's integer Random.Range excludes its upper bound, so the roll runs from 1 to 100
		// inclusive.
		int porcentaje = UnityEngine.Random.Range(1, 101);
		
		if(porcentaje <= PROBABILIDAD) {
			
			Escenario escenario = GetEscenario();
			
			escenario.GetGestorGameObjects().CrearAtaduraAlma(defensor);
			Condiciones.AgregarCondicion(defensor, E_CONDICION.AtaduraAlma);
		}
	}
}
