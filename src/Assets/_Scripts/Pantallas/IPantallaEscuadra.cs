/*
 * Contract giving an int count, a Hashtable of choice states, and SetPersonaje, which takes a
 * string nombrePrefab.
 */
using System.Collections;

public interface IPantallaEscuadra {

    int GetTotalPersonajesDisponibles();
    Hashtable GetEstadosEleccion();
    void SetPersonaje(string nombrePrefab);

}
