/*
 * Adds five character prefab names to personajesDisponibles after the base Awake: Rauko, Zanaah,
 * Olympia, Guilliam and Rogarn, in that order. No stats are set; only names are listed.
 */
using System;

[System.Serializable]
public class Mapa12PJSels:PersonajesSeleccionados 
{

    public Mapa12PJSels():base()
    {

    }
    public override void Awake()
    {
        base.Awake();
        
        /*Personaje Rauko*/
        personajesDisponibles.Add(Constantes.nombrePrefabRauko);
        /*Personaje Zanaah*/
        personajesDisponibles.Add(Constantes.nombrePrefabZanaah);
        /*Personaje Olympia*/
        personajesDisponibles.Add(Constantes.nombrePrefabOlympia);
        /*Personaje Guilliam*/
        personajesDisponibles.Add(Constantes.nombrePrefabGuilliam);
        /*Personaje Rogarn*/
        personajesDisponibles.Add(Constantes.nombrePrefabRogarn);
    }
}
