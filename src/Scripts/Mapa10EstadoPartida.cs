/*
 * Party state for starting at map 10. After the base Awake, it builds eight characters with
 * PersonajesBuilder, sets each to level 12 with fixed values for all six base stats, snapshots
 * each one into an EstadoPJ and adds that under its prefab name to personajesDisponibles. Each
 * block follows the same order: build, override, snapshot, add.
 */
using System;
using UnityEngine;
	
[Serializable]
public class Mapa10EstadoPartida : EstadoPartida 
{

	public Mapa10EstadoPartida()
	{
				
	}
	
	public override void Awake()
	{
		// Runs the shared single-instance check before any characters are seeded.
		base.Awake();
		
		// Only level and base stats are overridden; experience, equipment levels and improvement
		// values stay as BuildPJ produced them and are copied unchanged into the snapshot.
		PJ asakim = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAsakim);
		asakim.nivel = 12;
		asakim.vitalidadBase = 265;
		asakim.maestriaCombateBase = 28; 
		asakim.destrezaBase = 36; 
		asakim.velocidadBase = 44; 
		asakim.resistenciaBase = 17; 
		asakim.parangonBase = 22;	
		// The snapshot is taken after the overrides; EstadoPJ copies int values, so changing
		// asakim after this line would not alter the stored state.
		EstadoPJ estadoAsakim = new EstadoPJ(asakim);
		// Hashtable.Add throws on a key that is already present, so each prefab constant can be
		// added only once per instance.
		personajesDisponibles.Add(Constantes.nombrePrefabAsakim, estadoAsakim);
		

		// Dolian here has level 12, vitality 265 and combat mastery 33; Mapa11 raises these to 13,
		// 270 and 34, and Mapa13 to 16, 290 and 36.
		PJ dolian = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
		dolian.nivel = 12;
		dolian.vitalidadBase = 265;
		dolian.maestriaCombateBase = 33; 
		dolian.destrezaBase = 39; 
		dolian.velocidadBase = 41; 
		dolian.resistenciaBase = 18; 
		dolian.parangonBase = 20;			
		EstadoPJ estadoDolian = new EstadoPJ(dolian);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoDolian);

		PJ zeiss = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZeiss);
		zeiss.nivel = 12;
		zeiss.vitalidadBase = 255;
		zeiss.maestriaCombateBase = 35; 
		zeiss.destrezaBase = 33; 
		zeiss.velocidadBase = 25; 
		zeiss.resistenciaBase = 15; 
		zeiss.parangonBase = 20;	
		EstadoPJ estadoZeiss = new EstadoPJ(zeiss);
		personajesDisponibles.Add(Constantes.nombrePrefabZeiss, estadoZeiss);

		PJ lunamaria = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLunamaria);
		lunamaria.nivel = 12;
		lunamaria.vitalidadBase = 285;
		lunamaria.maestriaCombateBase = 32; 
		lunamaria.destrezaBase = 25; 
		lunamaria.velocidadBase = 37; 
		lunamaria.resistenciaBase = 20; 
		lunamaria.parangonBase = 21;
		EstadoPJ estadoLunamaria = new EstadoPJ(lunamaria);
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria, estadoLunamaria);

		PJ zanaah = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZanaah);
		zanaah.nivel = 12;
		zanaah.vitalidadBase = 295;
		zanaah.maestriaCombateBase = 35; 
		zanaah.destrezaBase = 33; 
		zanaah.velocidadBase = 31; 
		zanaah.resistenciaBase = 19; 
		zanaah.parangonBase = 19;
		EstadoPJ estadoZanaah = new EstadoPJ(zanaah);
		personajesDisponibles.Add(Constantes.nombrePrefabZanaah, estadoZanaah);

		PJ helena = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabHelena);
		helena.nivel = 12;
		helena.vitalidadBase = 295;
		helena.maestriaCombateBase = 33; 
		helena.destrezaBase = 24; 
		helena.velocidadBase = 36; 
		helena.resistenciaBase = 20; 
		helena.parangonBase = 22;
		EstadoPJ estadoHelena = new EstadoPJ(helena);
		personajesDisponibles.Add(Constantes.nombrePrefabHelena, estadoHelena);

		PJ aslan = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAslan);
		aslan.nivel = 12;
		aslan.vitalidadBase = 310;
		aslan.maestriaCombateBase = 31; 
		aslan.destrezaBase = 26; 
		aslan.velocidadBase = 32; 
		aslan.resistenciaBase = 22; 
		aslan.parangonBase = 27;		
		EstadoPJ estadoAslan = new EstadoPJ(aslan);
		personajesDisponibles.Add(Constantes.nombrePrefabAslan, estadoAslan);

		PJ laocorn = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
		laocorn.nivel = 12;
		// Among the eight at this map, Laocorn has the highest vitality (320) and the highest
		// resistance (25).
		laocorn.vitalidadBase = 320;
		laocorn.maestriaCombateBase = 33; 
		laocorn.destrezaBase = 28; 
		laocorn.velocidadBase = 22; 
		laocorn.resistenciaBase = 25; 
		laocorn.parangonBase = 19;
		EstadoPJ estadoLaocorn = new EstadoPJ(laocorn);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoLaocorn);
	}
}
