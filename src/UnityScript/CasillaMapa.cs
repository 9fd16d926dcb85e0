/*
 * Describes one map cell by its coordinates, terrain type, evasion bonus and movement cost. Each
 * constructor first applies plain-terrain defaults, which are LLANO, cost 1 and bonus 0, and then
 * sets the coordinates. The three-argument constructor then overrides the type and, for recognized
 * terrains, the bonus and the cost.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CasillaMapa
{
    public int x;
    public int y;
    public ETipoCasillaMapa tipoCasillaMapa;
    public int bonusEvasion;
    public int movimiento;
    private bool inicializado;
    public CasillaMapa()
    {
        // inicializado is always false at this point, so these defaults are always applied.
        if (!inicializado)
        {
            this.tipoCasillaMapa = ETipoCasillaMapa.LLANO;
            this.movimiento = 1;
            inicializado = true;
        }
        // The parameterless constructor marks the position as unset with -1, -1.
        this.x = (-1);
        this.y = (-1);
    }
    public CasillaMapa(int x, int y)
    {
        if (!inicializado)
        {
            this.tipoCasillaMapa = ETipoCasillaMapa.LLANO;
            this.movimiento = 1;
            inicializado = true;
        }
        this.x = x;
        this.y = y;
    }
    public CasillaMapa(int x, int y, ETipoCasillaMapa tipoCasilla)
    {
        if (!inicializado)
        {
            this.tipoCasillaMapa = ETipoCasillaMapa.LLANO;
            this.movimiento = 1;
            inicializado = true;
        }
        this.x = x;
        this.y = y;
        this.tipoCasillaMapa = tipoCasilla;
        {
            ETipoCasillaMapa tipo = tipoCasilla;
            // The do/while(false) runs once and acts as a switch, where each break leaves after
            // one matching terrain. BOSQUE gives bonus 10 and cost 2. AGUA gives bonus -5 and cost
            // 3. JARDINES only changes the bonus to 5, so the cost stays 1. ARENA only changes the
            // cost to 2, so the bonus stays 0. LLANO and any other type keep cost 1 and bonus 0.
            do
            {
                if (tipo == ETipoCasillaMapa.LLANO)
                {
                    break;
                }
                if (tipo == ETipoCasillaMapa.TERRENO_ROCOSO)
                {
                    this.bonusEvasion = 10;
                    this.movimiento = 3;
                    break;
                }
                if (tipo == ETipoCasillaMapa.BOSQUE)
                {
                    this.bonusEvasion = 10;
                    this.movimiento = 2;
                    break;
                }
                if (tipo == ETipoCasillaMapa.RUINAS)
                {
                    this.bonusEvasion = 15;
                    this.movimiento = 3;
                    break;
                }
                if (tipo == ETipoCasillaMapa.JARDINES)
                {
                    this.bonusEvasion = 5;
                    break;
                }
                if (tipo == ETipoCasillaMapa.AGUA)
                {
                    this.bonusEvasion = -5;
                    this.movimiento = 3;
                    break;
                }
                if (tipo == ETipoCasillaMapa.ARENA)
                {
                    this.movimiento = 2;
                    break;
                }
            }
            while (false);
        }
    }
}
