/*
 * Adding this skill to a character sets that character's sigilo flag to true.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabSigilo : Habilidad
{
	//CONSTRUCTOR SIMPLE
	public HabSigilo() : base(TextManager.GetText("SigiloNombre"), E_HABILIDAD.Sigilo)
	{
		descripcion = TextManager.GetText("SigiloDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override void Agregar(Personaje pers, bool vieneDeCargado) {
		pers.sigilo = true;
	}
}
