/*
 * Search node for AEstrella: grid cell and its number, g (cost so far), h (estimate), f = g + h,
 * parent cell number (-1 for none) and current list.
 */
using UnityEngine;
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class ANodo : object
{
    public int f;
    public int g;
    public int h;
    public int x = 0;
    public int y = 0;
    public int numero;
    public int padre = -1;
    public TLista lista = 0;
    public ANodo(int x, int y)
    {
        this.padre = -1;
        this.lista = TLista.NINGUNA;
        this.x = x;
        this.y = y;
    }
}
