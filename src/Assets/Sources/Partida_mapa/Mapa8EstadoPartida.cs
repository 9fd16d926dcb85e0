/*
 * Sets up a five-character roster in which every character is level 9: Asakim, Dolian, Guilliam,
 * Heinkel and Lunamaria. Awake runs the base setup, then builds each character from its prefab
 * name, overwrites nivel and base stats, wraps it in EstadoPJ and adds it to personajesDisponibles
 * under that name. Laocorn, present in the level 2 to 8 rosters, is not added.
 */
using System;

[System.Serializable]
public class Mapa8EstadoPartida:EstadoPartida 
{
    public Mapa8EstadoPartida():base()
    {
    }

    public override void Awake()
    {
        base.Awake();

        // Asakim is built first here and goes from level 7 to 9, with vitalidadBase rising from
        // 235 to 245 and velocidadBase from 39 to 41.
        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAsakim);
        pj.nivel = 9;
        pj.vitalidadBase = 245;
        pj.maestriaCombateBase = 26;
        pj.destrezaBase = 35;
        pj.velocidadBase = 41;
        pj.resistenciaBase = 15;
        pj.parangonBase = 20;
        var estadoPJ = new EstadoPJ(pj);
		personajesDisponibles.Add(Constantes.nombrePrefabAsakim, estadoPJ);
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj1.nivel = 9;
        pj1.vitalidadBase = 245;
        pj1.maestriaCombateBase = 31;
        pj1.destrezaBase = 37;
        pj1.velocidadBase = 38;
        pj1.resistenciaBase = 17;
        pj1.parangonBase = 18;
        var estadoPJ1 = new EstadoPJ(pj1);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ1);
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabGuilliam);
        pj2.nivel = 9;
        pj2.vitalidadBase = 225;
        pj2.maestriaCombateBase = 31;
        pj2.destrezaBase = 28;
        pj2.velocidadBase = 26;
        pj2.resistenciaBase = 12;
        pj2.parangonBase = 22;
        var estadoPJ2 = new EstadoPJ(pj2);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam, estadoPJ2);
        // Heinkel rejoins at level 9 with destrezaBase 40, the highest in this roster, and
        // resistenciaBase 13.
        var pj3 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabHeinkel);
        pj3.nivel = 9;
        pj3.vitalidadBase = 260;
        pj3.maestriaCombateBase = 25;
        pj3.destrezaBase = 40;
        pj3.velocidadBase = 34;
        pj3.resistenciaBase = 13;
        pj3.parangonBase = 23;
        var estadoPJ3 = new EstadoPJ(pj3);
		personajesDisponibles.Add(Constantes.nombrePrefabHeinkel, estadoPJ3);
        var pj4 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLunamaria);
        pj4.nivel = 9;
        pj4.vitalidadBase = 260;
        pj4.maestriaCombateBase = 30;
        pj4.destrezaBase = 24;
        pj4.velocidadBase = 34;
        pj4.resistenciaBase = 18;
        pj4.parangonBase = 19;
        var estadoPJ4 = new EstadoPJ(pj4);
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria, estadoPJ4);

    }
}
