/*
 * Map state whose Awake adds no characters of its own; it only runs the base setup.
 */
using System;

[System.Serializable]
public class Mapa1EstadoPartida:EstadoPartida 
{
    public Mapa1EstadoPartida():base()
    {
    }

    public override void Awake()
    {
        base.Awake();
    }

}
