/*
 * Ability that makes its holder cast the Escolta condition as an aura on allies within 1 square.
 * Auras reads causaAura and these three overrides.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabEscolta : Habilidad
{	
	public HabEscolta() : base(TextManager.GetText("EscoltaNombre"),E_HABILIDAD.Escolta)
	{
		descripcion = TextManager.GetText("EscoltaDesc");
		causaAura = true;
	}
	
	public override E_CONDICION CondicionCausada() 
	{
		return E_CONDICION.Escolta;
	}
	
	public override int AlcanceAura() 
	{
		return 1;
	}
	
	public override bool IsAuraParaAliados() 
	{
		return true;
	}
}
