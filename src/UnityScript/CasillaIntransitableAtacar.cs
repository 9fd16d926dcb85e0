/*
 * Cell retyped to CASILLA_INTRANSITABLE_ATACAR and marked occupied after the base constructor sets
 * VACIA.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CasillaIntransitableAtacar : Casilla
{
    public CasillaIntransitableAtacar(int x, int y) : base(x, y)
    {
        tipoCasilla = ETipoCasilla.CASILLA_INTRANSITABLE_ATACAR;
        ocupada = true;
    }
}
