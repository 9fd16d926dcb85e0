/*
 * Character-selection setup for Mapa8: after the base Awake runs, it appends four prefab-name
 * constants to personajesDisponibles, in the order listed.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
public class Mapa8PJSels : PersonajesSeleccionados
{

	public Mapa8PJSels ()
	{
	}

	public override void Awake() 
	{
		base.Awake();
		personajesDisponibles.Add(Constantes.nombrePrefabDolian);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam);
		personajesDisponibles.Add(Constantes.nombrePrefabAsakim);
		personajesDisponibles.Add(Constantes.nombrePrefabHeinkel);
	}
}
