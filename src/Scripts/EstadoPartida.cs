/*
 * Party state kept on a single object across scene loads: available characters keyed by prefab
 * name with their EstadoPJ, characters who died, the selected list, forge points and story flags.
 * Deaths are recorded in their own table and merged back into the available table by
 * ActualizarConPersonajesMuertos, which then empties the dead table. Subclasses override Awake to
 * seed characters, calling base.Awake first.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EstadoPartida : MonoBehaviour
{
	public Hashtable personajesDisponibles;
	public Hashtable personajesMuertos;
	public UnityScript.Lang.Array personajesSeleccionados;
	public int puntosForja;
	
	public bool rahalReclutado = false;
	public bool schneiderReclutado = false;
	public bool endingSecretoDesbloqueado = false;
	public bool desbloqueadoTrueAlexander = false;
	
	public bool rahalAumentoNivel = false;
	
	/// <summary>
	/// The tables are created here, so they already exist when Awake runs and when subclasses add
	/// to them.
	/// </summary>
	public EstadoPartida()
	{
		personajesDisponibles = new Hashtable();
		personajesMuertos = new Hashtable();
		personajesSeleccionados = new UnityScript.Lang.Array();
	}
	
	public virtual void Awake()
	{
	    // The count includes this object and any subclass instance, so a second EstadoPartida of
	    // any kind is destroyed at once; otherwise the object survives scene loads.
	    if (FindObjectsOfType(typeof(EstadoPartida)).Length > 1)
	    {
	        Debug.Log("EstadoPartida: Already found instance of script in scene; destroying.");
	        DestroyImmediate(gameObject);
	    }
	    else
		{
			DontDestroyOnLoad(gameObject);
		}
	}

	public void OnEnable () 
	{
	
		
	}
	
	public bool ExistPersonaje (String tipoPJ)
	{
 		// A Hashtable indexer returns null for a missing key instead of throwing, so this is false
 		// both for absent keys and for keys stored with a null value.
 		return personajesDisponibles[tipoPJ] != null;
	}
	
	/// <summary>
	/// Leaves an existing entry untouched, keeping its progress; only a missing character gets a
	/// freshly built PJ snapshot.
	/// </summary>
	public void AddPersonaje (String tipoPJ)
	{
		if (!ExistPersonaje(tipoPJ))
		{
			PJ pj = PersonajesBuilder.BuildPJ(tipoPJ);
			EstadoPJ estadoPJ = new EstadoPJ(pj);
			personajesDisponibles.Add(tipoPJ,estadoPJ);
		}
	}

	/// <summary>
	/// Unlike the overload above, this one overwrites an existing entry with the given state.
	/// </summary>
	public void AddPersonaje (String tipoPJ, EstadoPJ estadoPJ)
	{
		if (!ExistPersonaje(tipoPJ))
		{
			personajesDisponibles.Add(tipoPJ,estadoPJ);			
		}	
		else
		{
			personajesDisponibles[tipoPJ] = estadoPJ;
		}
	}
			
	/// <summary>
	/// Keyed by the PJ's nombrePrefab; the snapshot is taken before the check and replaces any
	/// existing entry.
	/// </summary>
	public void AddPersonaje (PJ pj)
	{
		EstadoPJ estadoPJ = new EstadoPJ(pj);
		if (!ExistPersonaje(pj.nombrePrefab))
		{
			personajesDisponibles.Add(pj.nombrePrefab,estadoPJ);
		}
		else
		{
			personajesDisponibles[pj.nombrePrefab] = estadoPJ;
		}
	}

	public void RemovePersonaje (String tipoPJ)
	{
		if (ExistPersonaje(tipoPJ))
		{
			personajesDisponibles.Remove(tipoPJ);
		}
	}

	public void AddPersonajeMuerto (PJ pj)
	{
		EstadoPJ estadoPJ = new EstadoPJ(pj);
		// Hashtable.Add throws if the same name is recorded as dead twice before the table is
		// cleared.
		personajesMuertos.Add(pj.nombrePrefab,estadoPJ);
	}

	public void AddPersonajeMuerto (String tipoPJ, EstadoPJ estadoPJ)
	{
		personajesMuertos.Add(tipoPJ,estadoPJ);
	}
	
	public void ActualizarConPersonajesMuertos ()
	{
		// Each saved state replaces or recreates its available entry; clearing only after the loop
		// avoids changing personajesMuertos while it is being enumerated.
		foreach (String nombrePJ in personajesMuertos.Keys) 
		{
			EstadoPJ estadoPJ = (EstadoPJ)personajesMuertos[nombrePJ];
			AddPersonaje(nombrePJ, estadoPJ);
		}
		
		personajesMuertos.Clear();
	}

	public void ResetearPersonajesMuertos ()
	{
		personajesMuertos.Clear();
	}

	public void AddPersonajeSeleccionado (String tipoPJ)
	{
		// Names are not checked, so the same character can be selected more than once.
		personajesSeleccionados.Add(tipoPJ);
	}
		
	public void ResetearPersonajesSeleccionados ()
	{
		personajesSeleccionados.Clear();
	}
	
	public UnityScript.Lang.Array GetPersonajesSeleccionados ()
	{
		return personajesSeleccionados;
	}
}
