/*
 * Sets up a roster of eight characters for this map, each at level 17. Awake first runs the base
 * setup. Then, for each character, it builds the character from its prefab name with
 * PersonajesBuilder.BuildPJ, overwrites its level and six base stats, wraps it in an EstadoPJ and
 * adds it to personajesDisponibles under that same prefab name. The constructor does no work, so
 * the roster exists only after Awake has been called.
 */
using System;

[System.Serializable]
public class Mapa14EstadoPartida:EstadoPartida 
{
    /// <summary>
    /// Only chains to the base constructor; no characters are added until Awake runs.
    /// </summary>
    public Mapa14EstadoPartida():base()
    {
    }

    /// <summary>
    /// Calls base.Awake before adding anything, so the base setup is done first and these eight
    /// entries come after it.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        // The name passed to BuildPJ and the key used in the Add below are the same constant;
        // changing one without the other would store a character under another character's name.
        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj.nivel = 17;
        pj.vitalidadBase = 295;
        pj.maestriaCombateBase = 37;
        pj.destrezaBase = 42;
        pj.velocidadBase = 44;
        pj.resistenciaBase = 22;
        pj.parangonBase = 22;
        var estadoPJ = new EstadoPJ(pj);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ);
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRahal);
        pj1.nivel = 17;
        pj1.vitalidadBase = 345;
        pj1.maestriaCombateBase = 33;
        pj1.destrezaBase = 31;
        pj1.velocidadBase = 28;
        pj1.resistenciaBase = 24;
        pj1.parangonBase = 29;
        var estadoPJ1 = new EstadoPJ(pj1);
		personajesDisponibles.Add(Constantes.nombrePrefabRahal, estadoPJ1);
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZeiss);
        pj2.nivel = 17;
        pj2.vitalidadBase = 285;
        pj2.maestriaCombateBase = 37;
        pj2.destrezaBase = 37;
        pj2.velocidadBase = 29;
        pj2.resistenciaBase = 18;
        pj2.parangonBase = 23;
        var estadoPJ2 = new EstadoPJ(pj2);
		personajesDisponibles.Add(Constantes.nombrePrefabZeiss, estadoPJ2);
        var pj3 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabOlympia);
        pj3.nivel = 17;
        pj3.vitalidadBase = 305;
        pj3.maestriaCombateBase = 31;
        pj3.destrezaBase = 43;
        pj3.velocidadBase = 42;
        pj3.resistenciaBase = 19;
        pj3.parangonBase = 26;
        var estadoPJ3 = new EstadoPJ(pj3);
		personajesDisponibles.Add(Constantes.nombrePrefabOlympia, estadoPJ3);
        var pj4 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabSchneider);
        pj4.nivel = 17;
        pj4.vitalidadBase = 315;
        pj4.maestriaCombateBase = 37;
        pj4.destrezaBase = 37;
        pj4.velocidadBase = 35;
        pj4.resistenciaBase = 25;
        pj4.parangonBase = 24;
        var estadoPJ4 = new EstadoPJ(pj4);
		personajesDisponibles.Add(Constantes.nombrePrefabSchneider, estadoPJ4);
        var pj5 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLunamaria);
        pj5.nivel = 17;
        pj5.vitalidadBase = 315;
        pj5.maestriaCombateBase = 34;
        pj5.destrezaBase = 29;
        pj5.velocidadBase = 40;
        pj5.resistenciaBase = 23;
        pj5.parangonBase = 25;
        var estadoPJ5 = new EstadoPJ(pj5);
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria, estadoPJ5);
        var pj6 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
        pj6.nivel = 17;
        pj6.vitalidadBase = 360;
        pj6.maestriaCombateBase = 36;
        pj6.destrezaBase = 32;
        pj6.velocidadBase = 25;
        pj6.resistenciaBase = 28;
        pj6.parangonBase = 21;
        var estadoPJ6 = new EstadoPJ(pj6);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoPJ6);
        // Sarik gets the highest vitalidadBase here, 375, against 285 for Zeiss, the lowest; only
        // the listed stats are overwritten, and other fields keep what BuildPJ gave.
        var pj7 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabSarik);
        pj7.nivel = 17;
        pj7.vitalidadBase = 375;
        pj7.maestriaCombateBase = 40;
        pj7.destrezaBase = 26;
        pj7.velocidadBase = 34;
        pj7.resistenciaBase = 22;
        pj7.parangonBase = 18;
        var estadoPJ7 = new EstadoPJ(pj7);
		personajesDisponibles.Add(Constantes.nombrePrefabSarik, estadoPJ7);

    }
}
