/*
 * Contract that requires implementers to supply two parameterless void methods, Aceptar and
 * Cancelar.
 */
using UnityEngine;

public interface IAceptarCancelar
{
	void Aceptar();
	void Cancelar();
}
