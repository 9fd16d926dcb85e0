using System;
using UnityEngine;

/// <summary>
/// Ability whose Agregar sets anulaHabilidadesClase; nothing in this class clears it again.
/// </summary>
[System.Serializable]
public class HabJuegoSucio : Habilidad
{
	//CONSTRUCTOR SIMPLE
	public HabJuegoSucio() : base(TextManager.GetText("JuegoSucioNombre"), E_HABILIDAD.JuegoSucio)
	{
		descripcion = TextManager.GetText("JuegoSucioDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override void Agregar(Personaje pers, bool vieneDeCargado) {
		
		//IGNORA EL NÚMERO DE HABILIDADES
		pers.anulaHabilidadesClase = true;
	}
}
