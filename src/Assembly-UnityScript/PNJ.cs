/*
 * Builds a non-player character by passing every stat argument to the Personaje constructor, then
 * storing four AI settings. Those settings are kept here but never read in the code shown.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class PNJ : Personaje {

	public EIABase iaBase;
	public EIASubtipo iaSubtipo;
	public int iaCantidad1;
	public int iaCantidad2;

	public bool iaPJEnArea;

	public PNJ (string nomPre, string nom, int x, int y, string tipoPers, int movimiento,
			  int vitB, int mComB, int desB, int resB, int velB, int parB,
			  int vitM, int mComM, int desM, int resM, int velM, int parM,
			  string cla, int niv, int exp, string retratoC, string retratoI,
			  EGradoMilitar gra, int nArma, int nArmadura,
			  int ranDesde, int ranHasta, bool esMagoF, bool esMagoH,
			  EIABase iaB, EIASubtipo iaSub, int iaCan1, int iaCan2)
		: base(nomPre, nom, x, y, tipoPers, movimiento, vitB, mComB, desB, resB, velB, parB,
			   vitM, mComM, desM, resM, velM, parM, cla, niv, exp, retratoC, retratoI,
			   gra, nArma, nArmadura, ranDesde, ranHasta, esMagoF, esMagoH) {

		// This runs after the base constructor. BarraDeVida.establecerPersonaje checks this value
		// to pick the red health bar and, for JEFE rank, the boss icon.
		tipoCasilla = ETipoCasilla.PNJ;
		iaBase = iaB;
		iaSubtipo = iaSub;
		iaCantidad1 = iaCan1;
		iaCantidad2 = iaCan2;
	}
}
