/*
 * Character-selection setup for Mapa14: after the base Awake, it appends eight prefab-name
 * constants to personajesDisponibles in a fixed order.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
public class Mapa14PJSels : PersonajesSeleccionados
{

	public Mapa14PJSels ()
	{
	}

	public override void Awake() 
	{
		// The base Awake runs first, so these entries are appended after whatever the base setup
		// leaves in the list.
		base.Awake();
		personajesDisponibles.Add(Constantes.nombrePrefabDolian);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn);
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria);
		personajesDisponibles.Add(Constantes.nombrePrefabSchneider);
		personajesDisponibles.Add(Constantes.nombrePrefabOlympia);
		personajesDisponibles.Add(Constantes.nombrePrefabSarik);
		personajesDisponibles.Add(Constantes.nombrePrefabZeiss);
		personajesDisponibles.Add(Constantes.nombrePrefabRahal);
	}
}
