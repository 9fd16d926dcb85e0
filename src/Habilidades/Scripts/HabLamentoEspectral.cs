using System;
using UnityEngine;

[System.Serializable]
public class HabLamentoEspectral : Habilidad
{	
	//CONSTRUCTOR SIMPLE
	public HabLamentoEspectral() : base(TextManager.GetText("LamentoEspectralNombre"), E_HABILIDAD.LamentoEspectral)
	{
		descripcion = TextManager.GetText("LamentoEspectralDesc");
		
		// Aura with reach 3 that applies LamentoEspectral to non-allies, since IsAuraParaAliados
		// returns false.
		causaAura = true;
	}
	
	//ATRIBUTOS ESPECIALES
	public override E_CONDICION CondicionCausada(){
		return E_CONDICION.LamentoEspectral;
	}
	
	public override int AlcanceAura(){
		//Debe devolver 0 si no causa aura, de lo contrario el alcance
		return 3;
	}
	
	public override bool IsAuraParaAliados(){
		return false;
	}
}
