/*
 * Party state for map 0 that only runs the base single-instance setup.
 */
using System;
using UnityEngine;

[Serializable]
public class Mapa0EstadoPartida : EstadoPartida 
{

	public Mapa0EstadoPartida()
	{
				
	}
	
	public override void Awake()
	{
		base.Awake();
	}
}
