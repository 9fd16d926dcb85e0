/*
 * Scene-specific party state that, after the shared single-instance check, seeds a level-10
 * Dolian, marks Rahal recruited and Schneider not.
 */
using System;
using UnityEngine;

[Serializable]
public class IntermisionEstadoPartida : EstadoPartida 
{

	public IntermisionEstadoPartida()
	{
				
	}
	
	public override void Awake()
	{
		base.Awake();
		
		PJ dolian = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
		dolian.nivel = 10;
		EstadoPJ estadoDolian = new EstadoPJ(dolian);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoDolian);
		rahalReclutado = true;
		schneiderReclutado = false;
	}
}
