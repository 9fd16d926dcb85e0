/*
 * Ability that drives the Prevalecer condition from the holder's health. After damage, the
 * condition is present only while current vitalidad is at most 25% of maximum; after healing, it
 * is dropped once health reaches 50%.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabPrevalecer : Habilidad
{	
	private float PORCENTAJE_DANNO = 0.25f;
	private float PORCENTAJE_VIDA = 0.50f;
	
	public HabPrevalecer() : base(TextManager.GetText("PrevalecerNombre"),E_HABILIDAD.Prevalecer)
	{
		descripcion = TextManager.GetText("PrevalecerDesc");
	}
	
	public override void RecibeDanno(Personaje pers, int danno)
	{
		// Removing first and then re-adding makes the condition follow only the latest check; with
		// vitalidad 100 it applies at 25 or less.
		Condiciones.RemoverCondicion(pers, E_CONDICION.Prevalecer);
		if(pers.vitalidadActual <= pers.vitalidad * PORCENTAJE_DANNO)
			Condiciones.AgregarCondicion(pers, E_CONDICION.Prevalecer);
	}
	
	public override void SeCura(Personaje pers, int vida)
	{
		// Between 25% and 50% it stays, so healing from 20 to 40 out of 100 keeps it.
		if(pers.vitalidadActual >= pers.vitalidad * PORCENTAJE_VIDA)
			Condiciones.RemoverCondicion(pers, E_CONDICION.Prevalecer);
	}
}
