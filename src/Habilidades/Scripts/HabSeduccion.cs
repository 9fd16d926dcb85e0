using System;
using UnityEngine;

[System.Serializable]
public class HabSeduccion : Habilidad
{	
	//CONSTRUCTOR SIMPLE
	public HabSeduccion() : base(TextManager.GetText("SeduccionNombre"), E_HABILIDAD.Seduccion)
	{
		descripcion = TextManager.GetText("SeduccionDesc");
		
		// Aura with reach 2 that applies Seduccion to non-allies. AlcanceAura must stay nonzero
		// while causaAura is true.
		causaAura = true;
	}
	
	//ATRIBUTOS ESPECIALES
	public override E_CONDICION CondicionCausada(){
		return E_CONDICION.Seduccion;
	}
	
	public override int AlcanceAura(){
		//Debe devolver 0 si no causa aura, de lo contrario el alcance
		return 2;
	}
	
	public override bool IsAuraParaAliados(){
		return false;
	}
}
