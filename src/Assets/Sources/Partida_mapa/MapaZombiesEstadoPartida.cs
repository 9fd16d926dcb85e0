/*
 * Sets up five characters with vitalidadBase and vitalidadActual both set to 5000, leaving every
 * other stat as BuildPJ returns it. Rauko is level 7 and Zeiss, Rogarn, Olympia and Helena are
 * level 6, each added under its prefab name after the base setup.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MapaZombiesEstadoPartida : EstadoPartida
{
    public MapaZombiesEstadoPartida() : base()
    {
        
    }

    public override void Awake()
    {
        base.Awake();
        // Writes the class name to the Unity console each time Awake runs.
        Debug.Log("MapaZombiesEstadoPartida");
        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRauko);
        pj.nivel = 7;
        // The chained assignment stores 5000 in vitalidadActual and then in vitalidadBase, so both
        // values match before EstadoPJ wraps the character.
        pj.vitalidadBase = pj.vitalidadActual = 5000;
        var estadoPJ = new EstadoPJ(pj);
        personajesDisponibles.Add(Constantes.nombrePrefabRauko, estadoPJ);

        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZeiss);
        pj2.nivel = 6;
        pj2.vitalidadBase = pj2.vitalidadActual = 5000;
        var estadoPJ2 = new EstadoPJ(pj2);
        personajesDisponibles.Add(Constantes.nombrePrefabZeiss, estadoPJ2);

        var pj3 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRogarn);
        pj3.nivel = 6;
        pj3.vitalidadBase = pj3.vitalidadActual = 5000;
        var estadoPJ3 = new EstadoPJ(pj3);
        personajesDisponibles.Add(Constantes.nombrePrefabRogarn, estadoPJ3);

        var pj4 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabOlympia);
        pj4.nivel = 6;
        pj4.vitalidadBase = pj4.vitalidadActual = 5000;
        var estadoPJ4 = new EstadoPJ(pj4);
        personajesDisponibles.Add(Constantes.nombrePrefabOlympia, estadoPJ4);

        var pj5 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabHelena);
        pj5.nivel = 6;
        pj5.vitalidadBase = pj5.vitalidadActual = 5000;
        var estadoPJ5 = new EstadoPJ(pj5);
        personajesDisponibles.Add(Constantes.nombrePrefabHelena, estadoPJ5);
        
    }
}
