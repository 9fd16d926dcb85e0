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
