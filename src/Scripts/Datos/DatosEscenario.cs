/*
 * Scenario snapshot fields: load flag, forge points, turn, challenge flag, characters, mission.
 */
using UnityEngine;

[System.Serializable]
public class DatosEscenario : MonoBehaviour
{
	public bool partidaCargada = false;
	public int puntosForja;
	public int turnoActual;
	public bool desafioCompletado = false;
	public string[] personajes;
	public int numeroMision;
}
