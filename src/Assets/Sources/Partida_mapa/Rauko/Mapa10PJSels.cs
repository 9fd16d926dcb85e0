/*
 * Adds four character prefab names, Laocorn, Aslan, Helena and Zeiss, to personajesDisponibles
 * after the base setup; unlike the map state classes, it stores names only, with no stats.
 */
using System;

[System.Serializable]
public class Mapa10PJSels:PersonajesSeleccionados 
{

    public Mapa10PJSels():base()
    {

    }
    public override void Awake()
    {
        base.Awake();

        /*Personaje Laocorn*/
        personajesDisponibles.Add(Constantes.nombrePrefabLaocorn);

        /*Personaje Aslan*/
        personajesDisponibles.Add(Constantes.nombrePrefabAslan);
        /*Personaje Helena*/
        personajesDisponibles.Add(Constantes.nombrePrefabHelena);
        /*Personaje Zeiss*/
        personajesDisponibles.Add(Constantes.nombrePrefabZeiss);
    }
}
