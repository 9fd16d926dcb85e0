/*
 * Character-selection setup for Mapa6: after the base Awake runs, it appends four prefab-name
 * constants to personajesDisponibles, in the order listed.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
public class Mapa6PJSels : PersonajesSeleccionados
{

	public Mapa6PJSels ()
	{
	}

	public override void Awake() 
	{
		base.Awake();
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn);
		personajesDisponibles.Add(Constantes.nombrePrefabAslan);
		personajesDisponibles.Add(Constantes.nombrePrefabZeiss);
		personajesDisponibles.Add(Constantes.nombrePrefabHeinkel);
	}
}
