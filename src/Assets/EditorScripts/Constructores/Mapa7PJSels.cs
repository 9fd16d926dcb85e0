/*
 * Character-selection setup for Mapa7: after the base Awake runs, it appends four prefab-name
 * constants to personajesDisponibles, in the order listed.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
public class Mapa7PJSels : PersonajesSeleccionados
{

	public Mapa7PJSels ()
	{
	}

	public override void Awake() 
	{
		base.Awake();
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria);
		personajesDisponibles.Add(Constantes.nombrePrefabZeiss);
		personajesDisponibles.Add(Constantes.nombrePrefabAslan);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam);
	}
}
