/*
 * Cell retyped to CASILLA_INAMOVIBLE and marked occupied after the base constructor sets VACIA.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CasillaInamovible : Casilla
{
    public CasillaInamovible(int x, int y) : base(x, y)
    {
        tipoCasilla = ETipoCasilla.CASILLA_INAMOVIBLE;
        ocupada = true;
    }
}
