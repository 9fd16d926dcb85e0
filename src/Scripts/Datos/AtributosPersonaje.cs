/*
 * Six integer attribute values stored on a Unity component.
 */
using UnityEngine;

[System.Serializable]
public class AtributosPersonaje : MonoBehaviour
{
	public int vitalidad;
	public int maestriaCombate;
	public int destreza;
	public int velocidad;
	public int resistencia;
	public int parangon;
}
