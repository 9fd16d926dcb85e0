/*
 * Character-selection setup for Mapa9: after the base Awake runs, it appends three prefab-name
 * constants to personajesDisponibles.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
public class Mapa9PJSels : PersonajesSeleccionados
{

	public Mapa9PJSels ()
	{
	}

	public override void Awake() 
	{
		base.Awake();
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam);
		personajesDisponibles.Add(Constantes.nombrePrefabZanaah);
		personajesDisponibles.Add(Constantes.nombrePrefabOlympia);
	}
}
