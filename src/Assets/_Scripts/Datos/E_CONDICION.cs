/*
 * Serializable enum of fourteen values: SinCondicion is 0 and the thirteen others run from 1 to
 * 13.
 */
using System;

[Serializable]
public enum E_CONDICION {

	SinCondicion = 0,
	Escolta,
	Liderazgo,
	Prevalecer,
	FuriaAsesina,
	Bendicion,
	Seduccion,
	AtaduraAlma,
	LamentoEspectral,
	Deflagracion,
	ForjaAlmas,
	SantuarioSagrado,
	Premonicion,
	RelampagoJuicio
}
