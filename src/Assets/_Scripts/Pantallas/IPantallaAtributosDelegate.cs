/*
 * Contract returning a Personaje and a bool from IsMenuEstadisticas, plus a void Habilidades
 * method.
 */
using UnityEngine;

public interface IPantallaAtributosDelegate {

	Personaje GetPersonaje();
	bool IsMenuEstadisticas();
	void Habilidades();
}
