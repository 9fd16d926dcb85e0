/*
 * Player character that passes every stat, position, portrait and equipment argument unchanged to
 * the Personaje constructor, then sets the inherited tipoCasilla to PJ. donAnimaDisponible starts
 * false because no constructor code assigns it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PJ : Personaje
{
    public bool donAnimaDisponible;
    public PJ(string nomPre, string nom, int x, int y, string tipoPers, int movimiento, int vitB, int mComB, int desB, int resB, int velB, int parB, int vitM, int mComM, int desM, int resM, int velM, int parM, string cla, int niv, int exp, string retratoC, string retratoI, EGradoMilitar gra, int nArma, int nArmadura, int ranDesde, int ranHasta, bool esMagoF, bool esMagoH) : base(nomPre, nom, x, y, tipoPers, movimiento, vitB, mComB, desB, resB, velB, parB, vitM, mComM, desM, resM, velM, parM, cla, niv, exp, retratoC, retratoI, gra, nArma, nArmadura, ranDesde, ranHasta, esMagoF, esMagoH)
    {
        tipoCasilla = ETipoCasilla.PJ;
    }
}
