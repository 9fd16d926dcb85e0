using System;
using UnityEngine;

/// <summary>
/// Ability whose Agregar sets the character's minimum decoy range (rangoDesde) to 1.
/// </summary>
[System.Serializable]
public class HabAlLimite : Habilidad
{
	//CONSTRUCTOR SIMPLE
	public HabAlLimite() : base(TextManager.GetText("AlLimiteNombre"), E_HABILIDAD.AlLimite)
	{
		descripcion = TextManager.GetText("AlLimiteDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override void Agregar(Personaje pers, bool vieneDeCargado) {
		//Rango Mínimo de Señuelos a 1
		pers.rangoDesde = 1;
	}
}
