/*
 * Sets up the same four characters as the level 3–4 roster, now with Laocorn at level 5 and
 * Dolian, Rahal and Heinkel at level 4. Awake runs the base setup, then builds, adjusts and wraps
 * each character and adds it to personajesDisponibles under its prefab name.
 */
using System;

[System.Serializable]
public class Mapa4EstadoPartida:EstadoPartida 
{
    public Mapa4EstadoPartida():base()
    {
    }

    public override void Awake()
    {
        base.Awake();

        // Laocorn's vitalidadBase rises by 10 over the level 4 entry, from 270 to 280, while
        // Dolian, Rahal and Heinkel each gain 5.
        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
        pj.nivel = 5;
        pj.vitalidadBase = 280;
        pj.maestriaCombateBase = 29;
        pj.destrezaBase = 24;
        pj.velocidadBase = 18;
        pj.resistenciaBase = 20;
        pj.parangonBase = 14;
        var estadoPJ = new EstadoPJ(pj);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoPJ);
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj1.nivel = 4;
        pj1.vitalidadBase = 215;
        pj1.maestriaCombateBase = 28;
        pj1.destrezaBase = 33;
        pj1.velocidadBase = 35;
        pj1.resistenciaBase = 14;
        pj1.parangonBase = 15;
        var estadoPJ1 = new EstadoPJ(pj1);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ1);
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRahal);
        pj2.nivel = 4;
        pj2.vitalidadBase = 255;
        pj2.maestriaCombateBase = 25;
        pj2.destrezaBase = 24;
        pj2.velocidadBase = 19;
        pj2.resistenciaBase = 15;
        pj2.parangonBase = 21;
        var estadoPJ2 = new EstadoPJ(pj2);
		personajesDisponibles.Add(Constantes.nombrePrefabRahal, estadoPJ2);
        // Heinkel's resistenciaBase stays at 10 while its level goes from 3 to 4, so not every
        // stat grows with level.
        var pj3 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabHeinkel);
        pj3.nivel = 4;
        pj3.vitalidadBase = 230;
        pj3.maestriaCombateBase = 24;
        pj3.destrezaBase = 36;
        pj3.velocidadBase = 30;
        pj3.resistenciaBase = 10;
        pj3.parangonBase = 19;
        var estadoPJ3 = new EstadoPJ(pj3);
		personajesDisponibles.Add(Constantes.nombrePrefabHeinkel, estadoPJ3);

    }
}
