/*
 * Sets up two characters whose other stats come from BuildPJ: Dolian at level 19 with parangonBase
 * and parangonMejora both 999, and Guilliam with experiencia 399 and vitalidadMejora 50.
 */
using System;

[System.Serializable]
public class Mapa97EstadoPartida:EstadoPartida 
{
    public Mapa97EstadoPartida():base()
    {
    }

    public override void Awake()
    {
        base.Awake();
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj1.nivel = 19;
        pj1.parangonBase = 999;
        pj1.parangonMejora = 999;
        var estadoPJ1 = new EstadoPJ(pj1);
        personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ1);
        // Guilliam's nivel is not set, so it keeps whatever BuildPJ returns.
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabGuilliam);
        pj2.experiencia=399;
        pj2.vitalidadMejora = 50;
        var estadoPJ2 = new EstadoPJ(pj2);
        personajesDisponibles.Add(Constantes.nombrePrefabGuilliam, estadoPJ2);
    }

}
