/*
 * Sets up a four-character roster: Laocorn at level 7, and Dolian, Aslan and Zeiss at level 6.
 * Awake runs the base setup, then builds each character by prefab name, overwrites its level and
 * base stats, wraps it in EstadoPJ and adds it to personajesDisponibles under the same name.
 */
using System;

[System.Serializable]
public class Mapa6EstadoPartida:EstadoPartida 
{
    public Mapa6EstadoPartida():base()
    {
    }

    public override void Awake()
    {
        base.Awake();

        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
        pj.nivel = 7;
        pj.vitalidadBase = 290;
        pj.maestriaCombateBase = 30;
        pj.destrezaBase = 26;
        pj.velocidadBase = 19;
        pj.resistenciaBase = 21;
        pj.parangonBase = 15;
        var estadoPJ = new EstadoPJ(pj);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoPJ);
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj1.nivel = 6;
        pj1.vitalidadBase = 230;
        pj1.maestriaCombateBase = 29;
        pj1.destrezaBase = 36;
        pj1.velocidadBase = 36;
        pj1.resistenciaBase = 15;
        pj1.parangonBase = 16;
        var estadoPJ1 = new EstadoPJ(pj1);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ1);
        // Aslan and Zeiss enter the roster here and Guilliam drops out; Aslan's parangonBase, 23,
        // is the highest of the four.
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAslan);
        pj2.nivel = 6;
        pj2.vitalidadBase = 275;
        pj2.maestriaCombateBase = 27;
        pj2.destrezaBase = 22;
        pj2.velocidadBase = 19;
        pj2.resistenciaBase = 18;
        pj2.parangonBase = 23;
        var estadoPJ2 = new EstadoPJ(pj2);
		personajesDisponibles.Add(Constantes.nombrePrefabAslan, estadoPJ2);
        // Zeiss gets the lowest vitalidadBase in this roster, 220, and the lowest resistenciaBase,
        // 11.
        var pj3 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZeiss);
        pj3.nivel = 6;
        pj3.vitalidadBase = 220;
        pj3.maestriaCombateBase = 30;
        pj3.destrezaBase = 29;
        pj3.velocidadBase = 22;
        pj3.resistenciaBase = 11;
        pj3.parangonBase = 17;
        var estadoPJ3 = new EstadoPJ(pj3);
		personajesDisponibles.Add(Constantes.nombrePrefabZeiss, estadoPJ3);

    }
}
