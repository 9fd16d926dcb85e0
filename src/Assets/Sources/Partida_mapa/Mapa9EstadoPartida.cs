/*
 * Sets up a six-character roster: Asakim, Dolian, Guilliam, Lunamaria and Olympia at level 10, and
 * Zanaah at level 11. Awake runs the base setup, then builds each character by prefab name,
 * overwrites nivel and the six base stats, wraps it in EstadoPJ and adds it to
 * personajesDisponibles keyed by that name. Heinkel, from the level 9 roster, is not included.
 */
using System;

[System.Serializable]
public class Mapa9EstadoPartida:EstadoPartida 
{
    public Mapa9EstadoPartida():base()
    {
    }

    public override void Awake()
    {
        base.Awake();

        // Asakim, Dolian, Guilliam and Lunamaria go up one level from the level 9 roster, each
        // with vitalidadBase up by 10 or 15; for example, Lunamaria goes from 260 to 275.
        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAsakim);
        pj.nivel = 10;
        pj.vitalidadBase = 255;
        pj.maestriaCombateBase = 27;
        pj.destrezaBase = 35;
        pj.velocidadBase = 42;
        pj.resistenciaBase = 16;
        pj.parangonBase = 21;
        var estadoPJ = new EstadoPJ(pj);
		personajesDisponibles.Add(Constantes.nombrePrefabAsakim, estadoPJ);
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj1.nivel = 10;
        pj1.vitalidadBase = 255;
        pj1.maestriaCombateBase = 31;
        pj1.destrezaBase = 37;
        pj1.velocidadBase = 40;
        pj1.resistenciaBase = 18;
        pj1.parangonBase = 19;
        var estadoPJ1 = new EstadoPJ(pj1);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ1);
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabGuilliam);
        pj2.nivel = 10;
        pj2.vitalidadBase = 235;
        pj2.maestriaCombateBase = 32;
        pj2.destrezaBase = 29;
        pj2.velocidadBase = 26;
        pj2.resistenciaBase = 13;
        pj2.parangonBase = 23;
        var estadoPJ2 = new EstadoPJ(pj2);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam, estadoPJ2);
        var pj3 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLunamaria);
        pj3.nivel = 10;
        pj3.vitalidadBase = 275;
        pj3.maestriaCombateBase = 31;
        pj3.destrezaBase = 24;
        pj3.velocidadBase = 36;
        pj3.resistenciaBase = 18;
        pj3.parangonBase = 20;
        var estadoPJ3 = new EstadoPJ(pj3);
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria, estadoPJ3);
        // Zanaah is the only character here at level 11 and has the highest vitalidadBase, 290.
        var pj4 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZanaah);
        pj4.nivel = 11;
        pj4.vitalidadBase = 290;
        pj4.maestriaCombateBase = 34;
        pj4.destrezaBase = 32;
        pj4.velocidadBase = 31;
        pj4.resistenciaBase = 18;
        pj4.parangonBase = 19;
        var estadoPJ4 = new EstadoPJ(pj4);
		personajesDisponibles.Add(Constantes.nombrePrefabZanaah, estadoPJ4);
        // Olympia joins here at level 10, tied with Guilliam for the highest parangonBase, 23.
        var pj5 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabOlympia);
        pj5.nivel = 10;
        pj5.vitalidadBase = 265;
        pj5.maestriaCombateBase = 26;
        pj5.destrezaBase = 38;
        pj5.velocidadBase = 37;
        pj5.resistenciaBase = 15;
        pj5.parangonBase = 23;
        var estadoPJ5 = new EstadoPJ(pj5);
		personajesDisponibles.Add(Constantes.nombrePrefabOlympia, estadoPJ5);

    }
}
