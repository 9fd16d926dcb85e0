/*
 * Sets up a three-character roster for this map: Laocorn at level 3, and Dolian and Rahal at level
 * 2. Awake runs the base setup first. It then builds each character from its prefab name,
 * overwrites its level and base stats, wraps it in EstadoPJ and adds it to personajesDisponibles
 * under that name.
 */
using System;

[System.Serializable]
public class Mapa2EstadoPartida:EstadoPartida 
{
    public Mapa2EstadoPartida():base()
    {
    }

    public override void Awake()
    {
        base.Awake();

        // Laocorn starts one level above the other two and has the highest vitalidadBase here,
        // 265.
        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
        pj.nivel = 3;
        pj.vitalidadBase = 265;
        pj.maestriaCombateBase = 27;
        pj.destrezaBase = 22;
        pj.velocidadBase = 17;
        pj.resistenciaBase = 19;
        pj.parangonBase = 13;
        var estadoPJ = new EstadoPJ(pj);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoPJ);
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj1.nivel = 2;
        pj1.vitalidadBase = 205;
        pj1.maestriaCombateBase = 26;
        pj1.destrezaBase = 32;
        pj1.velocidadBase = 34;
        pj1.resistenciaBase = 13;
        pj1.parangonBase = 14;
        var estadoPJ1 = new EstadoPJ(pj1);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ1);
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRahal);
        pj2.nivel = 2;
        pj2.vitalidadBase = 245;
        pj2.maestriaCombateBase = 23;
        pj2.destrezaBase = 22;
        pj2.velocidadBase = 19;
        pj2.resistenciaBase = 14;
        pj2.parangonBase = 20;
        var estadoPJ2 = new EstadoPJ(pj2);
		personajesDisponibles.Add(Constantes.nombrePrefabRahal, estadoPJ2);

    }
}
