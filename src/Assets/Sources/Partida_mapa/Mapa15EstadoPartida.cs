/*
 * Sets up a roster of eight characters for this map, all at level 19, with the same pattern as the
 * other map states. Each one is built from its prefab name, gets its level and base stats
 * overwritten, is wrapped in EstadoPJ and is added to personajesDisponibles keyed by that prefab
 * name. Dolian is the only character here whose improvement fields are also set. Nothing is added
 * until Awake runs.
 */
using System;

[System.Serializable]
public class Mapa15EstadoPartida:EstadoPartida 
{
    /// <summary>
    /// Only chains to the base constructor; the roster is filled in Awake.
    /// </summary>
    public Mapa15EstadoPartida():base()
    {
    }

    /// <summary>
    /// base.Awake runs first, so the base setup precedes these eight Add calls.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        // Dolian carries over from the level 17 roster two levels higher, with vitalidadBase
        // raised from 295 to 305, parangonBase from 22 to 24 and each other base stat by one
        // point.
        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj.nivel = 19;
        pj.vitalidadBase = 305;
        // vitalidadMejora and maestriaCombateMejora are set to 1 only for Dolian; every other
        // character here leaves its Mejora fields as BuildPJ returned them.
        pj.vitalidadMejora = 1;
        pj.maestriaCombateBase = 38;
        pj.maestriaCombateMejora = 1;
        pj.destrezaBase = 43;
        pj.velocidadBase = 45;
        pj.resistenciaBase = 23;
        pj.parangonBase = 24;
        var estadoPJ = new EstadoPJ(pj);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ);
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZanaah);
        pj1.nivel = 19;
        pj1.vitalidadBase = 335;
        pj1.maestriaCombateBase = 39;
        pj1.destrezaBase = 38;
        pj1.velocidadBase = 37;
        pj1.resistenciaBase = 23;
        pj1.parangonBase = 24;
        var estadoPJ1 = new EstadoPJ(pj1);
		personajesDisponibles.Add(Constantes.nombrePrefabZanaah, estadoPJ1);
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabGuilliam);
        pj2.nivel = 19;
        pj2.vitalidadBase = 285;
        pj2.maestriaCombateBase = 37;
        pj2.destrezaBase = 35;
        pj2.velocidadBase = 33;
        pj2.resistenciaBase = 18;
        pj2.parangonBase = 28;
        var estadoPJ2 = new EstadoPJ(pj2);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam, estadoPJ2);
        var pj3 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAsakim);
        pj3.nivel = 19;
        pj3.vitalidadBase = 305;
        pj3.maestriaCombateBase = 33;
        pj3.destrezaBase = 41;
        pj3.velocidadBase = 48;
        pj3.resistenciaBase = 21;
        pj3.parangonBase = 26;
        var estadoPJ3 = new EstadoPJ(pj3);
		personajesDisponibles.Add(Constantes.nombrePrefabAsakim, estadoPJ3);
        var pj4 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabSchneider);
        pj4.nivel = 19;
        pj4.vitalidadBase = 325;
        pj4.maestriaCombateBase = 38;
        pj4.destrezaBase = 39;
        pj4.velocidadBase = 36;
        pj4.resistenciaBase = 26;
        pj4.parangonBase = 25;
        var estadoPJ4 = new EstadoPJ(pj4);
		personajesDisponibles.Add(Constantes.nombrePrefabSchneider, estadoPJ4);
        var pj5 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLunamaria);
        pj5.nivel = 19;
        pj5.vitalidadBase = 325;
        pj5.maestriaCombateBase = 36;
        pj5.destrezaBase = 30;
        pj5.velocidadBase = 41;
        pj5.resistenciaBase = 24;
        pj5.parangonBase = 26;
        var estadoPJ5 = new EstadoPJ(pj5);
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria, estadoPJ5);
        var pj6 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
        pj6.nivel = 19;
        pj6.vitalidadBase = 370;
        pj6.maestriaCombateBase = 37;
        pj6.destrezaBase = 34;
        pj6.velocidadBase = 26;
        pj6.resistenciaBase = 29;
        pj6.parangonBase = 22;
        var estadoPJ6 = new EstadoPJ(pj6);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoPJ6);
        // Rauko takes the place Sarik held in the level 17 roster, and Zanaah, Guilliam and Asakim
        // replace Rahal, Zeiss and Olympia; Dolian, Schneider, Lunamaria and Laocorn appear in
        // both.
        var pj7 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRauko);
        pj7.nivel = 19;
        pj7.vitalidadBase = 365;
        pj7.maestriaCombateBase = 38;
        pj7.destrezaBase = 34;
        pj7.velocidadBase = 30;
        pj7.resistenciaBase = 27;
        pj7.parangonBase = 21;
        var estadoPJ7 = new EstadoPJ(pj7);
		personajesDisponibles.Add(Constantes.nombrePrefabRauko, estadoPJ7);

    }
}
