/*
 * Internal enum with implicit values 0 to 3, from Rotacion0 through Rotacion270.
 */
using System;

[Serializable]
internal enum ERotacion
{
	Rotacion0 = 0,
	Rotacion90,
	Rotacion180,
	Rotacion270
}
