/*
 * Character-selection setup for Mapa13: once the base Awake has run, it appends four prefab-name
 * constants to personajesDisponibles, in the order listed.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
public class Mapa13PJSels : PersonajesSeleccionados
{

	public Mapa13PJSels ()
	{
	}

	public override void Awake() 
	{
		base.Awake();
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn);
		personajesDisponibles.Add(Constantes.nombrePrefabAsakim);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam);
	}
}
