/*
 * Per-map configuration component holding the mission number, the story, victory, defeat and
 * challenge texts, and one EPersonajeDisponible value for each of sixteen named characters.
 */
using UnityEngine;

[System.Serializable]
public class DataMapa : MonoBehaviour
{
	public int misionNumber;
	public string historiaText;
	public string victoriaText;
	public string derrotaText;
	public string desafioText;

	/// <summary>
	/// A plain count set alongside the per-character fields below; it is not computed from them.
	/// </summary>
	public int totalPersonajes;
	public EPersonajeDisponible dolian;
	public EPersonajeDisponible laocorn;
	public EPersonajeDisponible rahal;
	public EPersonajeDisponible lunamaria;
	public EPersonajeDisponible asakim;
	public EPersonajeDisponible zanaah;
	public EPersonajeDisponible sarik;
	public EPersonajeDisponible aslan;
	public EPersonajeDisponible rogarn;
	public EPersonajeDisponible olympia;
	public EPersonajeDisponible helena;
	public EPersonajeDisponible rauko;
	public EPersonajeDisponible guilliam;
	public EPersonajeDisponible zeiss;
	public EPersonajeDisponible heinkel;
	public EPersonajeDisponible schneider;
}
