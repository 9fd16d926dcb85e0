/*
 * Party state for starting at map 12. After the base Awake it builds seven characters at level 15
 * with fixed base stats, snapshots each into an EstadoPJ and adds it under its prefab name.
 * Compared with Mapa11, Zeiss, Sarik and Asakim are absent, and Guilliam and Rauko join.
 */
using System;
using UnityEngine;	
	
[Serializable]
public class Mapa12EstadoPartida : EstadoPartida 
{

	public Mapa12EstadoPartida()
	{
				
	}
	
	public override void Awake()
	{
		// Runs the single-instance check before any characters are added.
		base.Awake();	
			
		// Dolian at level 15 has vitality 285, which is 15 more than the 270 set in Mapa11.
		PJ dolian = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
		dolian.nivel = 15;
		dolian.vitalidadBase = 285;
		dolian.maestriaCombateBase = 35; 
		dolian.destrezaBase = 41; 
		dolian.velocidadBase = 43; 
		dolian.resistenciaBase = 20; 
		dolian.parangonBase = 22;			
		// The snapshot copies the values set above, so it must follow the overrides.
		EstadoPJ estadoDolian = new EstadoPJ(dolian);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoDolian);

		PJ guilliam = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabGuilliam);
		guilliam.nivel = 15;
		guilliam.vitalidadBase = 265;
		guilliam.maestriaCombateBase = 37; 
		guilliam.destrezaBase = 32; 
		guilliam.velocidadBase = 30; 
		guilliam.resistenciaBase = 15; 
		guilliam.parangonBase = 25;	
		EstadoPJ estadoGuilliam = new EstadoPJ(guilliam);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam, estadoGuilliam);

		// Rogarn again has the top vitality (370) and combat mastery (40) among the seven.
		PJ rogarn = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRogarn);
		rogarn.nivel = 15;
		rogarn.vitalidadBase = 370;
		rogarn.maestriaCombateBase = 40; 
		rogarn.destrezaBase = 24; 
		rogarn.velocidadBase = 31; 
		rogarn.resistenciaBase = 19; 
		rogarn.parangonBase = 19;
		EstadoPJ estadoRogarn = new EstadoPJ(rogarn);
		personajesDisponibles.Add(Constantes.nombrePrefabRogarn, estadoRogarn);

		PJ zanaah = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZanaah);
		zanaah.nivel = 15;
		zanaah.vitalidadBase = 315;
		zanaah.maestriaCombateBase = 38; 
		zanaah.destrezaBase = 35; 
		zanaah.velocidadBase = 33; 
		zanaah.resistenciaBase = 20; 
		zanaah.parangonBase = 21;
		EstadoPJ estadoZanaah = new EstadoPJ(zanaah);
		personajesDisponibles.Add(Constantes.nombrePrefabZanaah, estadoZanaah);

		// Rauko's resistance of 26 is second only to Laocorn's 27 in this roster.
		PJ rauko = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRauko);
		rauko.nivel = 15;
		rauko.vitalidadBase = 345;
		rauko.maestriaCombateBase = 35; 
		rauko.destrezaBase = 31; 
		rauko.velocidadBase = 27; 
		rauko.resistenciaBase = 26; 
		rauko.parangonBase = 19;	
		EstadoPJ estadoRauko = new EstadoPJ(rauko);
		personajesDisponibles.Add(Constantes.nombrePrefabRauko, estadoRauko);

		PJ olympia = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabOlympia);
		olympia.nivel = 15;
		olympia.vitalidadBase = 295;
		olympia.maestriaCombateBase = 29; 
		olympia.destrezaBase = 42; 
		olympia.velocidadBase = 41; 
		olympia.resistenciaBase = 17; 
		olympia.parangonBase = 26;
		EstadoPJ estadoOlympia = new EstadoPJ(olympia);
		personajesDisponibles.Add(Constantes.nombrePrefabOlympia, estadoOlympia);

		PJ laocorn = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
		laocorn.nivel = 15;
		laocorn.vitalidadBase = 350;
		laocorn.maestriaCombateBase = 35; 
		laocorn.destrezaBase = 30; 
		laocorn.velocidadBase = 24; 
		laocorn.resistenciaBase = 27; 
		laocorn.parangonBase = 20;
		EstadoPJ estadoLaocorn = new EstadoPJ(laocorn);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoLaocorn);
	}
}
