using System;
using UnityEngine;

[System.Serializable]
public class HabBendicion : Habilidad
{	
	//CONSTRUCTOR SIMPLE
	public HabBendicion() : base(TextManager.GetText("BendicionNombre"), E_HABILIDAD.Bendicion)
	{
		descripcion = TextManager.GetText("BendicionDesc");
		
		// Marks this as an aura. The overrides below give a reach of 1 and apply Bendicion to
		// allies only.
		causaAura = true;
	}
	
	//ATRIBUTOS ESPECIALES
	public override E_CONDICION CondicionCausada(){
		return E_CONDICION.Bendicion;
	}
	
	public override int AlcanceAura(){
		//Debe devolver 0 si no causa aura, de lo contrario el alcance
		return 1;
	}
	
	public override bool IsAuraParaAliados(){
		return true;
	}
}
