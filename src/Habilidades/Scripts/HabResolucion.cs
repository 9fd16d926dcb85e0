/*
 * Gives a 50% chance to survive a lethal hit. When damage is at least current vitality and
 * vitality is above 1, a successful roll flashes the skill name and cuts damage to leave exactly 1
 * point: for example, 10 damage against 6 vitality becomes 5.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabResolucion : Habilidad
{
	private int PROBABILIDAD;
	
	//CONSTRUCTOR SIMPLE
	public HabResolucion() : base(TextManager.GetText("ResolucionNombre"), E_HABILIDAD.Resolucion)
	{
		PROBABILIDAD = 50;
		descripcion = TextManager.GetText("ResolucionDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor){
		
		int resultado;
		
		if(danno >= defensor.vitalidadActual && defensor.vitalidadActual > 1) {
			
			int porcentaje = UnityEngine.Random.Range(1, 101);

			if(porcentaje <= PROBABILIDAD) {
				
				CrearDestelloHabilidad(defensor, nombre);
				
				resultado = defensor.vitalidadActual - 1;

			} else resultado = danno;
			
		} else resultado = danno;
		
		return resultado;
	}
}
