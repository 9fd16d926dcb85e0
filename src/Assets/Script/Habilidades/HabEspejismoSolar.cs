/*
 * Ability that makes its holder harder to hit and to crit, and better at hitting, and always
 * grants an extra attack. Each defensive hook subtracts 40 points and each attacking hook adds 30,
 * with matching Resumen versions.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabEspejismoSolar : Habilidad
{	
	private int PORCENTAJE_EVASION = 40;
	private int PORCENTAJE_IMPACTO = 30;
	
	public HabEspejismoSolar() : base(TextManager.GetText("EspejismoSolarNombre"),E_HABILIDAD.EspejismoSolar)
	{
		descripcion = TextManager.GetText("EspejismoSolarDesc");
	}

	/// <summary>
	/// An incoming 75% hit chance becomes 35. The result is not clamped here, so 30 becomes -10.
	/// </summary>
	public override int ProbabilidadDefendiendo(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return probabilidad - PORCENTAJE_EVASION;
	}

	public override int ProbabilidadDefendiendoResumen(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return probabilidad - PORCENTAJE_EVASION;
	}

	public override int ProbabilidadCriticoDefendiendo(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return probabilidad - PORCENTAJE_EVASION;
	}
	
	public override int ProbabilidadCriticoDefendiendoResumen(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return probabilidad - PORCENTAJE_EVASION;
	}

	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque)
	{
		return probabilidad + PORCENTAJE_IMPACTO;
	}

	public override int ProbabilidadAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return probabilidad + PORCENTAJE_IMPACTO;
	}

	/// <summary>
	/// Returns true whatever characters are passed.
	/// </summary>
	public override bool AtaqueExtra(Personaje pers, Personaje rival)
	{
		return true;
	}
}
