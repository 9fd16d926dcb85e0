/*
 * Keeps the FuriaAsesina condition in step with health. Every hit taken first clears the
 * condition, then reapplies it if current vitality is at or below a quarter of maximum. Healing
 * clears it once vitality reaches half.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabFuriaAsesina : Habilidad
{
	private float PORCENTAJE_DANNO;
	private float PORCENTAJE_VIDA;
	
	//CONSTRUCTOR SIMPLE
	public HabFuriaAsesina() : base(TextManager.GetText("FuriaAsesinaNombre"), E_HABILIDAD.FuriaAsesina)
	{
		PORCENTAJE_DANNO = 0.25f;
		PORCENTAJE_VIDA = 0.5f;
		descripcion = TextManager.GetText("FuriaAsesinaDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override void RecibeDanno(Personaje pers, int danno) {
		
		Condiciones.RemoverCondicion(pers, E_CONDICION.FuriaAsesina);
		
		if(pers.vitalidadActual <= pers.vitalidad * PORCENTAJE_DANNO) {
			Condiciones.AgregarCondicion(pers, E_CONDICION.FuriaAsesina);
		}
	}
	
	public override void SeCura(Personaje pers, int vida) {
		
		// With a maximum of 40, healing from 8 to 15 keeps the condition, and reaching 20 clears
		// it.
		if(pers.vitalidadActual >= pers.vitalidad * PORCENTAJE_VIDA) {
			Condiciones.RemoverCondicion(pers, E_CONDICION.FuriaAsesina);
		}
	}
}
