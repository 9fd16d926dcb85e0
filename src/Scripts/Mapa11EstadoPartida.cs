/*
 * Party state for starting at map 11. After the base Awake it builds eight characters at level 13
 * with fixed base stats, snapshots each into an EstadoPJ and adds it under its prefab name.
 * Compared with Mapa10, Rogarn, Sarik and Olympia take the places of Lunamaria, Helena and Aslan.
 */
using System;
using UnityEngine;

[Serializable]
public class Mapa11EstadoPartida : EstadoPartida 
{

	public Mapa11EstadoPartida()
	{
				
	}
	
	public override void Awake()
	{
		// Must come before the Add calls below; it runs the single-instance check, and the tables
		// it fills were already created by the EstadoPartida constructor.
		base.Awake();
		
		PJ dolian = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
		dolian.nivel = 13;
		dolian.vitalidadBase = 270;
		dolian.maestriaCombateBase = 34; 
		dolian.destrezaBase = 39; 
		dolian.velocidadBase = 42; 
		dolian.resistenciaBase = 18; 
		dolian.parangonBase = 21;			
		// The values are captured here, after every override above; EstadoPJ copies ints, so later
		// edits to dolian have no effect.
		EstadoPJ estadoDolian = new EstadoPJ(dolian);
		// Hashtable.Add throws on a repeated key, so each prefab constant must appear only once in
		// this method.
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoDolian);

		PJ zeiss = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZeiss);
		zeiss.nivel = 13;
		zeiss.vitalidadBase = 260;
		zeiss.maestriaCombateBase = 35; 
		zeiss.destrezaBase = 34; 
		zeiss.velocidadBase = 26; 
		zeiss.resistenciaBase = 15; 
		zeiss.parangonBase = 21;	
		EstadoPJ estadoZeiss = new EstadoPJ(zeiss);
		personajesDisponibles.Add(Constantes.nombrePrefabZeiss, estadoZeiss);

		// Rogarn has the highest vitality (355) and the highest combat mastery (39) in this
		// roster.
		PJ rogarn = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRogarn);
		rogarn.nivel = 13;
		rogarn.vitalidadBase = 355;
		rogarn.maestriaCombateBase = 39; 
		rogarn.destrezaBase = 22; 
		rogarn.velocidadBase = 30; 
		rogarn.resistenciaBase = 18; 
		rogarn.parangonBase = 17;
		EstadoPJ estadoRogarn = new EstadoPJ(rogarn);
		personajesDisponibles.Add(Constantes.nombrePrefabRogarn, estadoRogarn);

		PJ zanaah = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZanaah);
		zanaah.nivel = 13;
		zanaah.vitalidadBase = 300;
		zanaah.maestriaCombateBase = 36; 
		zanaah.destrezaBase = 34; 
		zanaah.velocidadBase = 31; 
		zanaah.resistenciaBase = 19; 
		zanaah.parangonBase = 20;
		EstadoPJ estadoZanaah = new EstadoPJ(zanaah);
		personajesDisponibles.Add(Constantes.nombrePrefabZanaah, estadoZanaah);

		PJ sarik = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabSarik);
		sarik.nivel = 13;
		sarik.vitalidadBase = 350;
		sarik.maestriaCombateBase = 38; 
		sarik.destrezaBase = 23; 
		sarik.velocidadBase = 30; 
		sarik.resistenciaBase = 21; 
		sarik.parangonBase = 15;	
		EstadoPJ estadoSarik = new EstadoPJ(sarik);
		personajesDisponibles.Add(Constantes.nombrePrefabSarik, estadoSarik);

		// Olympia and Asakim share the top dexterity in this roster, 40.
		PJ olympia = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabOlympia);
		olympia.nivel = 13;
		olympia.vitalidadBase = 280;
		olympia.maestriaCombateBase = 29; 
		olympia.destrezaBase = 40; 
		olympia.velocidadBase = 39; 
		olympia.resistenciaBase = 15; 
		olympia.parangonBase = 25;
		EstadoPJ estadoOlympia = new EstadoPJ(olympia);
		personajesDisponibles.Add(Constantes.nombrePrefabOlympia, estadoOlympia);

		PJ laocorn = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
		laocorn.nivel = 13;
		laocorn.vitalidadBase = 325;
		laocorn.maestriaCombateBase = 34; 
		laocorn.destrezaBase = 28; 
		laocorn.velocidadBase = 23; 
		laocorn.resistenciaBase = 26; 
		laocorn.parangonBase = 19;
		EstadoPJ estadoLaocorn = new EstadoPJ(laocorn);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoLaocorn);

		// Asakim goes from vitality 265 and combat mastery 28 at level 12 in Mapa10 to 275 and 33
		// here; each stat changes by its own amount.
		PJ asakim = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAsakim);
		asakim.nivel = 13;
		asakim.vitalidadBase = 275;
		asakim.maestriaCombateBase = 33; 
		asakim.destrezaBase = 40; 
		asakim.velocidadBase = 43; 
		asakim.resistenciaBase = 17; 
		asakim.parangonBase = 22;	
		EstadoPJ estadoAsakim = new EstadoPJ(asakim);
		personajesDisponibles.Add(Constantes.nombrePrefabAsakim, estadoAsakim);
	}
}
