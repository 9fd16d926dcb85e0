/*
 * Sets up a three-character roster: Laocorn at level 6, and Dolian and Guilliam at level 5. As in
 * the other map states, Awake runs the base setup, then builds each character from its prefab
 * name, overwrites its level and base stats, wraps it in EstadoPJ and adds it keyed by that name.
 */
using System;

[System.Serializable]
public class Mapa5EstadoPartida:EstadoPartida 
{
    public Mapa5EstadoPartida():base()
    {
    }

    public override void Awake()
    {
        base.Awake();

        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
        pj.nivel = 6;
        pj.vitalidadBase = 285;
        pj.maestriaCombateBase = 29;
        pj.destrezaBase = 25;
        pj.velocidadBase = 19;
        pj.resistenciaBase = 20;
        pj.parangonBase = 15;
        var estadoPJ = new EstadoPJ(pj);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoPJ);
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj1.nivel = 5;
        pj1.vitalidadBase = 225;
        pj1.maestriaCombateBase = 28;
        pj1.destrezaBase = 35;
        pj1.velocidadBase = 36;
        pj1.resistenciaBase = 14;
        pj1.parangonBase = 16;
        var estadoPJ1 = new EstadoPJ(pj1);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ1);
        // Guilliam first appears here, with the lowest resistenciaBase in this roster, 9; Rahal
        // and Heinkel are not included.
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabGuilliam);
        pj2.nivel = 5;
        pj2.vitalidadBase = 205;
        pj2.maestriaCombateBase = 31;
        pj2.destrezaBase = 25;
        pj2.velocidadBase = 23;
        pj2.resistenciaBase = 9;
        pj2.parangonBase = 19;
        var estadoPJ2 = new EstadoPJ(pj2);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam, estadoPJ2);

    }
}
