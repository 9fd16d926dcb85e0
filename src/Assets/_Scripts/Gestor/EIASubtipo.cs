/*
 * Serializable enum of four values, with RANDOM at 0 and then LAOCORN, ZANAAH and LUNAMARIA.
 */
using System;

[Serializable]
public enum EIASubtipo
{
	RANDOM = 0,
	LAOCORN,
	ZANAAH,
	LUNAMARIA
}
