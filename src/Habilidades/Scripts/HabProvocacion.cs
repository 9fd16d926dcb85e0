/*
 * Adding this skill to a character sets that character's provocacion flag to true.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabProvocacion : Habilidad
{
	//CONSTRUCTOR SIMPLE
	public HabProvocacion() : base(TextManager.GetText("ProvocacionNombre"), E_HABILIDAD.Provocacion)
	{
		descripcion = TextManager.GetText("ProvocacionDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override void Agregar(Personaje pers, bool vieneDeCargado) {
		pers.provocacion = true;
	}
}
