/*
 * Sets up a four-character roster: Laocorn at level 4, and Dolian, Rahal and Heinkel at level 3.
 * After the base setup, Awake builds each character from its prefab name, overwrites its level and
 * base stats, wraps it in EstadoPJ and adds it to personajesDisponibles keyed by that name.
 */
using System;

[System.Serializable]
public class Mapa3EstadoPartida:EstadoPartida 
{
    public Mapa3EstadoPartida():base()
    {
    }

    public override void Awake()
    {
        base.Awake();

        // Compared with the three-character level 2–3 roster, Laocorn, Dolian and Rahal are each
        // one level higher and have vitalidadBase raised by 5; for example, Laocorn goes from 265
        // to 270.
        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
        pj.nivel = 4;
        pj.vitalidadBase = 270;
        pj.maestriaCombateBase = 28;
        pj.destrezaBase = 22;
        pj.velocidadBase = 18;
        pj.resistenciaBase = 20;
        pj.parangonBase = 13;
        var estadoPJ = new EstadoPJ(pj);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoPJ);
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj1.nivel = 3;
        pj1.vitalidadBase = 210;
        pj1.maestriaCombateBase = 27;
        pj1.destrezaBase = 33;
        pj1.velocidadBase = 34;
        pj1.resistenciaBase = 13;
        pj1.parangonBase = 15;
        var estadoPJ1 = new EstadoPJ(pj1);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ1);
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRahal);
        pj2.nivel = 3;
        pj2.vitalidadBase = 250;
        pj2.maestriaCombateBase = 24;
        pj2.destrezaBase = 23;
        pj2.velocidadBase = 19;
        pj2.resistenciaBase = 15;
        pj2.parangonBase = 20;
        var estadoPJ2 = new EstadoPJ(pj2);
		personajesDisponibles.Add(Constantes.nombrePrefabRahal, estadoPJ2);
        // Heinkel is new in this roster and has the lowest resistenciaBase, 10.
        var pj3 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabHeinkel);
        pj3.nivel = 3;
        pj3.vitalidadBase = 225;
        pj3.maestriaCombateBase = 23;
        pj3.destrezaBase = 35;
        pj3.velocidadBase = 30;
        pj3.resistenciaBase = 10;
        pj3.parangonBase = 18;
        var estadoPJ3 = new EstadoPJ(pj3);
		personajesDisponibles.Add(Constantes.nombrePrefabHeinkel, estadoPJ3);

    }
}
