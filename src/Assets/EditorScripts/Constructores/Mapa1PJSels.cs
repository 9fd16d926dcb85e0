/*
 * Mapa1 selection setup that only runs the base Awake and adds no entries.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
public class Mapa1PJSels : PersonajesSeleccionados
{

	public Mapa1PJSels ()
	{
	}

	public override void Awake() 
	{
		base.Awake();
	}
}
