/*
 * Multiplies outgoing damage by 1.5, truncated, and caps it so the defender keeps at least one
 * vitality point. Because PROBABILIDAD is 100 and the roll is 1 to 100, the boosted branch is
 * always taken.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabPiedad : Habilidad
{
	private int PROBABILIDAD;
	private float PORCENTAJE_DANNO;
	
	//CONSTRUCTOR SIMPLE
	public HabPiedad() : base(TextManager.GetText("PiedadNombre"), E_HABILIDAD.Piedad)
	{
		PROBABILIDAD = 100;
		PORCENTAJE_DANNO = 1.5f;
		descripcion = TextManager.GetText("PiedadDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override int DannoAtacando(Personaje atacante, int danno, Personaje defensor){
		
		int porcentaje = UnityEngine.Random.Range(1, 101);
		int dannoFinal;
		
		if(porcentaje <= PROBABILIDAD) {
			
			CrearDestelloHabilidad(atacante, nombre);
			
			danno = (int)(danno * PORCENTAJE_DANNO);
			// Damage 10 becomes 15, so against 12 vitality the result is 11; against 1 vitality
			// the result is 0.
			dannoFinal = (danno < defensor.vitalidadActual) ? danno : defensor.vitalidadActual - 1;
			
		} else {
			dannoFinal = danno;
		}
		
		return dannoFinal;
	}
}
