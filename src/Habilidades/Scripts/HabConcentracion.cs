/*
 * Shifts hit chances by a flat 15 points, in both the real roll and the summary preview: it adds
 * PORCENTAJE when this character attacks and subtracts it when this character defends.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabConcentracion : Habilidad
{
	private int PORCENTAJE;
	
	//CONSTRUCTOR SIMPLE
	public HabConcentracion() : base(TextManager.GetText("ConcentracionNombre"), E_HABILIDAD.Concentracion)
	{
		PORCENTAJE = 15;
		descripcion = TextManager.GetText("ConcentracionDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque) {
		return probabilidad + PORCENTAJE;
	}
	public override int ProbabilidadAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad + PORCENTAJE;
	}
	
	/// <summary>
	/// As defender, the bonus lowers the attacker's chance, so 70 becomes 55; nothing here clamps
	/// the result to 0 through 100.
	/// </summary>
	public override int ProbabilidadDefendiendo(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad - PORCENTAJE;
	}
	public override int ProbabilidadDefendiendoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad - PORCENTAJE;
	}
}
