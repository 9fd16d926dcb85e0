/*
 * Character-selection setup for Mapa15: after the base Awake, it appends seven prefab-name
 * constants to personajesDisponibles.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
public class Mapa15PJSels : PersonajesSeleccionados
{

	public Mapa15PJSels ()
	{
	}

	public override void Awake() 
	{
		// The base setup runs before the adds, so these come after anything it places in the list.
		base.Awake();
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn);
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria);
		personajesDisponibles.Add(Constantes.nombrePrefabSchneider);
		personajesDisponibles.Add(Constantes.nombrePrefabZanaah);
		personajesDisponibles.Add(Constantes.nombrePrefabRauko);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam);
		personajesDisponibles.Add(Constantes.nombrePrefabAsakim);
	}
}
