/*
 * Serializable enum of six message kinds, from Critico at 0 through SubidaNivel at 5.
 */
using System;

[Serializable]
public enum ETipoMensajeCombate {
	
	Critico = 0,
	Danno,
	Fallo,
	Vida,
	Habilidad,
	SubidaNivel
}
