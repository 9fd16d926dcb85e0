/*
 * Holds a grid cell's integer coordinates, an occupied flag and a cell type, and is the base of
 * the specialized cell classes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Casilla
{
    public int x;
    public int y;
    public bool ocupada;
    public ETipoCasilla tipoCasilla;
    private bool inicializado;
    public Casilla()
    {
        // inicializado starts false in every new instance, so this branch always runs and sets the
        // type to VACIA.
        if (!inicializado)
        {
            this.tipoCasilla = ETipoCasilla.VACIA;
            inicializado = true;
        }
        this.x = (-1);
        this.y = (-1);
    }
    public Casilla(int x, int y)
    {
        if (!inicializado)
        {
            this.tipoCasilla = ETipoCasilla.VACIA;
            inicializado = true;
        }
        this.x = x;
        this.y = y;
    }
}
