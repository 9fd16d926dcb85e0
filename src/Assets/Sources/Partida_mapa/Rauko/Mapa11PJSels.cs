/*
 * Adds seven character prefab names to personajesDisponibles after the base Awake: Laocorn,
 * Zanaah, Olympia, Rogarn, Sarik, Zeiss and Asakim. Only names are stored; levels and stats are
 * not set here.
 */
using System;

[System.Serializable]
public class Mapa11PJSels:PersonajesSeleccionados 
{

    /// <summary>
    /// Only chains to the base constructor; the names are added in Awake.
    /// </summary>
    public Mapa11PJSels():base()
    {

    }
    public override void Awake()
    {
        base.Awake();
        
        /*Personaje Laocorn*/
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn);
        /*Personaje Zanaah*/
        personajesDisponibles.Add(Constantes.nombrePrefabZanaah);
        /*Personaje Olympia*/
        personajesDisponibles.Add(Constantes.nombrePrefabOlympia);
        /*Personaje Rogarn*/
        personajesDisponibles.Add(Constantes.nombrePrefabRogarn);
        /*Personaje Sarik*/
        personajesDisponibles.Add(Constantes.nombrePrefabSarik);
        /*Personaje Zeiss*/
        personajesDisponibles.Add(Constantes.nombrePrefabZeiss);
        /*Personaje Asakim*/
        personajesDisponibles.Add(Constantes.nombrePrefabAsakim);
    }
}
