/*
 * Contract returning a Personaje and a bool from IsMenuEstadisticas, plus a void Atributos method.
 */
using UnityEngine;

public interface IPantallaHabilidadesDelegate {	
	Personaje GetPersonaje();
	bool IsMenuEstadisticas();
	void Atributos();
}
