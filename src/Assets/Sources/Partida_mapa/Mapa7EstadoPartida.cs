/*
 * Sets up seven characters: Laocorn at level 8, and Dolian, Aslan, Zeiss, Lunamaria, Guilliam and
 * Asakim at level 7. Awake runs the base setup first. It then repeats one pattern per character:
 * build from the prefab name, overwrite nivel and the six base stats, wrap in EstadoPJ and add to
 * personajesDisponibles keyed by that same name. Nothing is added by the constructor.
 */
using System;

[System.Serializable]
public class Mapa7EstadoPartida:EstadoPartida 
{
    /// <summary>
    /// Only chains to the base constructor; all seven entries are added in Awake.
    /// </summary>
    public Mapa7EstadoPartida():base()
    {
    }

    public override void Awake()
    {
        base.Awake();

        // Laocorn, Dolian, Aslan and Zeiss each go up one level from the level 6–7 roster, with
        // vitalidadBase up by 5; for example, Aslan goes from 275 to 280.
        var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
        pj.nivel = 8;
        pj.vitalidadBase = 295;
        pj.maestriaCombateBase = 30;
        pj.destrezaBase = 27;
        pj.velocidadBase = 19;
        pj.resistenciaBase = 22;
        pj.parangonBase = 16;
        var estadoPJ = new EstadoPJ(pj);
		personajesDisponibles.Add(Constantes.nombrePrefabLaocorn, estadoPJ);
        var pj1 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
        pj1.nivel = 7;
        pj1.vitalidadBase = 235;
        pj1.maestriaCombateBase = 30;
        pj1.destrezaBase = 36;
        pj1.velocidadBase = 37;
        pj1.resistenciaBase = 16;
        pj1.parangonBase = 16;
        var estadoPJ1 = new EstadoPJ(pj1);
		personajesDisponibles.Add(Constantes.nombrePrefabDolian, estadoPJ1);
        var pj2 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAslan);
        pj2.nivel = 7;
        pj2.vitalidadBase = 280;
        pj2.maestriaCombateBase = 28;
        pj2.destrezaBase = 22;
        pj2.velocidadBase = 20;
        pj2.resistenciaBase = 19;
        pj2.parangonBase = 23;
        var estadoPJ2 = new EstadoPJ(pj2);
		personajesDisponibles.Add(Constantes.nombrePrefabAslan, estadoPJ2);
        var pj3 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZeiss);
        pj3.nivel = 7;
        pj3.vitalidadBase = 225;
        pj3.maestriaCombateBase = 31;
        pj3.destrezaBase = 30;
        pj3.velocidadBase = 22;
        pj3.resistenciaBase = 12;
        pj3.parangonBase = 17;
        var estadoPJ3 = new EstadoPJ(pj3);
		personajesDisponibles.Add(Constantes.nombrePrefabZeiss, estadoPJ3);
        // Lunamaria is first added here, and Guilliam returns at level 7 with vitalidadBase 215,
        // up from 205 at level 5.
        var pj4 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLunamaria);
        pj4.nivel = 7;
        pj4.vitalidadBase = 255;
        pj4.maestriaCombateBase = 28;
        pj4.destrezaBase = 23;
        pj4.velocidadBase = 33;
        pj4.resistenciaBase = 17;
        pj4.parangonBase = 18;
        var estadoPJ4 = new EstadoPJ(pj4);
		personajesDisponibles.Add(Constantes.nombrePrefabLunamaria, estadoPJ4);
        var pj5 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabGuilliam);
        pj5.nivel = 7;
        pj5.vitalidadBase = 215;
        pj5.maestriaCombateBase = 31;
        pj5.destrezaBase = 26;
        pj5.velocidadBase = 24;
        pj5.resistenciaBase = 11;
        pj5.parangonBase = 21;
        var estadoPJ5 = new EstadoPJ(pj5);
		personajesDisponibles.Add(Constantes.nombrePrefabGuilliam, estadoPJ5);
        // Asakim, also new here, has the highest velocidadBase of the seven, 39.
        var pj6 = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAsakim);
        pj6.nivel = 7;
        pj6.vitalidadBase = 235;
        pj6.maestriaCombateBase = 25;
        pj6.destrezaBase = 34;
        pj6.velocidadBase = 39;
        pj6.resistenciaBase = 14;
        pj6.parangonBase = 19;
        var estadoPJ6 = new EstadoPJ(pj6);
		personajesDisponibles.Add(Constantes.nombrePrefabAsakim, estadoPJ6);

    }
}
