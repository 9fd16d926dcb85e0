/*
 * Per-character data component with resource and portrait names, identity, base stats and separate
 * improvement values, movement and attack range, and a hidden block of runtime state such as
 * conditions, AI settings, grid position and equipment levels. The level, experience,
 * equipment-level, base and improvement fields share their names with those EstadoPJ stores.
 */
using UnityEngine;

[System.Serializable]
public class DatosPersonaje : MonoBehaviour
{
	public string nombreRecurso;
	public string retratoCombate;
	public string retratoIntermision;

	public string tipoPersonaje;
	public string nombre;
	public int vitalidadBase;
	/// <summary>
	/// Kept apart from vitalidadBase, so the current value can change while the base value stays as
	/// set.
	/// </summary>
	public int vitalidadActual; 
	public int maestriaCombateBase;
	public int destrezaBase;
	public int velocidadBase;
	public int resistenciaBase;
	public int parangonBase;
	public string clase;
	public int nivel;
	public bool esMagoFuego;
	public bool esMagoHielo;
	public int movimiento;
	public int rangoDesde;
	public int rangoHasta;
	public EGradoMilitar grado;

	/// <summary>
	/// Improvement values sit in their own fields instead of being added into the base values
	/// above.
	/// </summary>
	public int vitalidadMejora;
	public int maestriaCombateMejora;
	public int destrezaMejora;
	public int velocidadMejora;
	public int resistenciaMejora;
	public int parangonMejora;
	public int experiencia;

	public bool donAnimaDisponible = false;

	/// <summary>
	/// HideInInspector keeps the runtime fields below out of the Unity inspector while leaving them
	/// public for other scripts to read and write.
	/// </summary>
	[HideInInspector]
	public UnityScript.Lang.Array condiciones;
	[HideInInspector]
	public UnityScript.Lang.Array condicionesTurnos;

	[HideInInspector]
	public EIABase iaBase;
	[HideInInspector]
	public EIASubtipo iaSubtipo;
	[HideInInspector]
	public int iaCantidad1;
	[HideInInspector]
	public int iaCantidad2;

	[HideInInspector]
	public ETipoDefensa tipoDefensa;
	[HideInInspector]
	public bool aMovido = false;

	[HideInInspector]
	public int posicionX;
	[HideInInspector]
	public int posicionY;

	[HideInInspector]
	public ETipoCasilla tipoCasilla;
	[HideInInspector]
	public int orientacion = 0;
	[HideInInspector]
	public bool premonicionActivo = false;
	[HideInInspector]
	public int casillaOrigenX = 0;
	[HideInInspector]
	public int casillaOrigenY = 0;
	[HideInInspector]
	public bool iaPJEnArea = false;

	[HideInInspector]
	public int nivelArma;
	[HideInInspector]
	public int nivelArmadura;
}
