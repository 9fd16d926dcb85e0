/*
 * Party state for starting at map 13. After the base Awake it builds six characters at level 16
 * with fixed base stats, snapshots each into an EstadoPJ and adds it under its prefab name. Asakim
 * and Lunamaria return, and Rogarn, Rauko and Olympia are absent compared with Mapa12.
 */
using System;
using UnityEngine;
	
[Serializable]
public class Mapa13EstadoPartida : EstadoPartida 
{

	public Mapa13EstadoPartida()
	{
				
	}
	
	public override void Awake()
	{
		// Runs the single-instance check before the characters are added.
		base.Awake();
		
		PJ dolian = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
		dolian.nivel = 16;
		dolian.vitalidadBase = 290;
		dolian.maestriaCombateBase = 36; 
		dolian.destrezaBase = 42; 
		dolian.velocidadBase = 43; 
		dolian.resistenciaBase = 21; 
		dolian.parangonBase = 22;			
		EstadoPJ estadoDolian = new EstadoPJ(dolian);
		// Hashtable.Add throws on a key already present, so no prefab constant may repeat here.
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoDolian);

		PJ guilliam = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabGuilliam);
		guilliam.nivel = 16;
		guilliam.vitalidadBase = 270;
		guilliam.maestriaCombateBase = 37; 
		guilliam.destrezaBase = 32; 
		guilliam.velocidadBase = 31; 
		guilliam.resistenciaBase = 16; 
		guilliam.parangonBase = 26;	
		EstadoPJ estadoGuilliam = new EstadoPJ(guilliam);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam, estadoGuilliam);

		// Asakim's speed of 45 is the highest of the six.
		PJ asakim = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAsakim);
		asakim.nivel = 16;
		asakim.vitalidadBase = 290;
		asakim.maestriaCombateBase = 31; 
		asakim.destrezaBase = 40; 
		asakim.velocidadBase = 45; 
		asakim.resistenciaBase = 19; 
		asakim.parangonBase = 25;	
		EstadoPJ estadoAsakim = new EstadoPJ(asakim);
		personajesDisponibles.Add(Constantes.nombrePrefabAsakim, estadoAsakim);

		PJ zanaah = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZanaah);
		zanaah.nivel = 16;
		zanaah.vitalidadBase = 320;
		zanaah.maestriaCombateBase = 39; 
		zanaah.destrezaBase = 35; 
		zanaah.velocidadBase = 33; 
		zanaah.resistenciaBase = 21; 
		zanaah.parangonBase = 22;
		EstadoPJ estadoZanaah = new EstadoPJ(zanaah);
		personajesDisponibles.Add(Constantes.nombrePrefabZanaah, estadoZanaah);

		PJ lunamaria = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLunamaria);
		lunamaria.nivel = 16;
		lunamaria.vitalidadBase = 310;
		lunamaria.maestriaCombateBase = 33; 
		lunamaria.destrezaBase = 28; 
		lunamaria.velocidadBase = 40; 
		lunamaria.resistenciaBase = 22; 
		lunamaria.parangonBase = 25;
		EstadoPJ estadoLunamaria = new EstadoPJ(lunamaria);
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria, estadoLunamaria);

		// Laocorn keeps the highest vitality (355) and resistance (27) in this roster.
		PJ laocorn = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
		laocorn.nivel = 16;
		laocorn.vitalidadBase = 355;
		laocorn.maestriaCombateBase = 35; 
		laocorn.destrezaBase = 31; 
		laocorn.velocidadBase = 25; 
		laocorn.resistenciaBase = 27; 
		laocorn.parangonBase = 21;
		EstadoPJ estadoLaocorn = new EstadoPJ(laocorn);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoLaocorn);
	}
}
