/*
 * Pairs a Personaje with a name and a combat message type, all three set once by the constructor.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Vector2PersNom
{
    public Personaje personaje;
    public string nombre;
    public ETipoMensajeCombate tipoMensaje;
    public Vector2PersNom(Personaje pers, string nom, ETipoMensajeCombate tipoM)
    {
        personaje = pers;
        nombre = nom;
        tipoMensaje = tipoM;
    }
}
