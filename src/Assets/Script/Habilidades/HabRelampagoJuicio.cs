/*
 * Ability that makes its holder cast the RelampagoJuicio condition within 10 squares.
 * IsAuraParaAliados false makes Auras target characters of the opposite side.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabRelampagoJuicio : Habilidad
{	
	public HabRelampagoJuicio() : base(TextManager.GetText("RelampagoJuicioNombre"), E_HABILIDAD.RelampagoJuicio)
	{
		descripcion = TextManager.GetText("RelampagoJuicioDesc");
		causaAura = true;
	}

	public override E_CONDICION CondicionCausada()
	{
		return E_CONDICION.RelampagoJuicio;
	}
	
	public override int AlcanceAura() 
	{
		return 10;
	}
	
	public override bool IsAuraParaAliados() 
	{
		return false;
	}
}
