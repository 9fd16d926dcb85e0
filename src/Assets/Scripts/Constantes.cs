/*
 * Shared definitions for the game: an enum of input-control states, an enum of action codes, the
 * board cell size, prefab names used to look up characters, GUI colours, PlayerPrefs keys for
 * saved progress, and the voting pages for each mobile platform. Every member is a const or a
 * static readonly, so the values are fixed at compile time or when the class is first loaded.
 */
using System;
using UnityEngine;

[Serializable]
public enum EControlEstado {
    EsperandoPrimerDedo = 1,
    EsperandoLevantarDedo = 2,
    EsperandoSegundoToque = 3,
    EsperandoSegundoDedo = 4,
    WaitingForMovement = 5,
    ZoomCamara = 6,
    RotandoCamara = 7,
    WaitingForNoFingers = 8,
    MoverCamara = 9,
    Clic = 10,
    DobleClic = 11,
    RightClickMouse = 12,
    ProhibidaEntradaInput = 13
}
[Serializable]
public enum EAccionesCurso {
    Mover = 1,
    Defender = 1,
    MoverYAtacar = 2,
    Atacar = 2,
    MoverYAtacarEscaramuza = 3,
    MoverYSanar = 4
}

public static class Constantes {
    // Tamanno de una casilla del tablero en unidades del mundo
    public const int tamannoCasilla = 2;

    // Nombres de los prefabs de los PJ (GameObjects/GODatosPersonajes/PJ/)
    public const string nombrePrefabDolian = "Dolian";
    public const string nombrePrefabDolianKid = "DolianKid";
    public const string nombrePrefabLaocorn = "Laocorn";
    public const string nombrePrefabLaocornFB = "LaocornFB";
    public const string nombrePrefabLunamaria = "Lunamaria";
    public const string nombrePrefabAsakim = "Asakim";
    public const string nombrePrefabAslan = "Aslan";
    public const string nombrePrefabGuilliam = "Guilliam";
    public const string nombrePrefabHeinkel = "Heinkel";
    public const string nombrePrefabHelena = "Helena";
    public const string nombrePrefabOlympia = "Olympia";
    public const string nombrePrefabRahal = "Rahal";
    public const string nombrePrefabRauko = "Rauko";
    public const string nombrePrefabRogarn = "Rogarn";
    public const string nombrePrefabSarik = "Sarik";
    public const string nombrePrefabSchneider = "Schneider";
    public const string nombrePrefabZanaah = "Zanaah";
    public const string nombrePrefabZeiss = "Zeiss";

    // Colores
    public static readonly Color colorBlanco = new Color(1, 1, 1, 1);
    public static readonly Color colorAmarillo = new Color(1, 1, 0, 1);
    public static readonly Color colorRojo = new Color(1, 0, 0, 1);
    public static readonly Color colorVerde = new Color(0, 1, 0, 1);
    public static readonly Color colorGris = new Color(.5f, .5f, .5f, 1);
    /// <summary>
    /// The dark colours differ only in alpha: 0.5 for the translucent black and 0.8 for both
    /// background colours.
    /// </summary>
    public static readonly Color colorNegroTransparente = new Color(0, 0, 0, .5f);
    public static readonly Color colorChooseDifficultyBG = new Color(0, 0, 0, .8f);
    public static readonly Color colorExtrasBG = new Color(0, 0, 0, .8f);

    // Claves de PlayerPrefs
    public const string gameFinishedKey = "gameFinished";
    /// <summary>
    /// PlayerPrefs matches keys as exact strings, so renaming one leaves values saved under the old
    /// name unreadable.
    /// </summary>
    public const string map101FinishedKey = "map101Finished";
    public const string map102FinishedKey = "map102Finished";
    public const string map103FinishedKey = "map103Finished";
    public const string playerDidVoteKey = "playerDidVote";

    // Paginas para votar el juego
    public const string urlVoteAndroid = "http://www.game-site.example/vote/android";
    public const string urlVoteiOS = "http://www.game-site.example/vote/ios";
}
