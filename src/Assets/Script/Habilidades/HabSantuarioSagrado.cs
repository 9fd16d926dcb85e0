/*
 * Ability that, on each NuevoTurno, has a 20% chance to flash and give its holder the one-turn
 * SantuarioSagrado condition. It also doubles damage dealt to defenders flagged esMagoFuego or
 * esMagoHielo.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabSantuarioSagrado : Habilidad
{	
	private int PROBABILIDAD = 20;
	private float PORCENTAJE_DANNO = 2.0f;
	
	public HabSantuarioSagrado() : base(TextManager.GetText("SantuarioSagradoNombre"),E_HABILIDAD.SantuarioSagrado)
	{
		descripcion = TextManager.GetText("SantuarioSagradoDesc");
	}

	public override void NuevoTurno(Personaje pers)
	{
		// Rolls 1..100, and 1..20 pass.
		int porcentaje = Random.Range(1, 101);
		if(porcentaje <= PROBABILIDAD)
		{
			CrearDestelloHabilidad(pers, nombre);
			Condiciones.AgregarCondicion(pers, E_CONDICION.SantuarioSagrado);
		}
	}

	public override int DannoAtacando(Personaje atacante, int danno, Personaje defensor)
	{
		// Other defenders keep the damage unchanged; 37 against a flagged defender becomes 74.
		return (defensor.esMagoFuego || defensor.esMagoHielo) ? (int)(danno * PORCENTAJE_DANNO) : danno;
	}

	public override int DannoAtacandoResumen(Personaje atacante, int danno, Personaje defensor)
	{
		return (defensor.esMagoFuego || defensor.esMagoHielo) ? (int)(danno * PORCENTAJE_DANNO) : danno;
	}
}
