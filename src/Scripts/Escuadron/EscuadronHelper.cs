/*
 * Builds the playable party for a map from the per-character availability values in DataMapa and
 * the saved progress in EstadoPartida. LoadPersonajes registers each usable character in
 * EstadoPartida and builds a PJ for it through PersonajesBuilder, raising Rahal's level once
 * through SubirNivelRahal. LoadEstadoEleccionPJs gives the selection-screen state of every
 * character, either taken over from a leftover GuardadoTemp object or computed by
 * GetEstadoEleccionPJ and CalcularEstadoSegunEvento. GetNombrePrefab turns a page, column and row
 * position into a prefab name, and CalcularNombres maps prefab names to display names. Every
 * member is static, so the only state carried between calls is in EstadoPartida flags and the
 * GuardadoTemp object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EscuadronHelper : MonoBehaviour {
	
	/// <summary>
	/// Levels added to Rahal's current level when he joins through an event; for example a PJ built
	/// at nivel 4 is rebuilt at nivel 11.
	/// </summary>
	static int NIVELES_EXTRA_RAHAL = 7;
	/// <summary>
	/// Walks the characters in a fixed order: Dolian, Laocorn, Rahal, Heinkel, Guilliam, Sarik,
	/// Lunamaria, Aslan, Zeiss, Asakim, Rogarn, Helena, Olympia, Zanaah, Rauko, Schneider. The
	/// returned array follows that order. FIJO and DISPONIBLE always include a character, and
	/// NO_DISPONIBLE never does. SEGUN_EVENTO includes only Rahal and Schneider, and only when
	/// their recruited flag is set. Calling this also changes EstadoPartida, because each included
	/// character is registered there if absent. The array is empty when the map includes nobody.
	/// </summary>
	public static UnityScript.Lang.Array LoadPersonajes (DataMapa scriptDatosEsc, EstadoPartida estadoPartida, int mision) {
		// Always true, so the Schneider event check below passes exactly when schneiderReclutado
		// is true.
		var loadSchneider = true;
		
		UnityScript.Lang.Array personajesArray = new UnityScript.Lang.Array();
		if(scriptDatosEsc.dolian == EPersonajeDisponible.FIJO || scriptDatosEsc.dolian == EPersonajeDisponible.DISPONIBLE)
		{
			// Registering here means a later GetEstadoEleccionPJ on a map where this character is
			// NO_DISPONIBLE sees them as known and returns NO_DISPONIBLE instead of DESCONOCIDO.
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabDolian)) estadoPartida.AddPersonaje(Constantes.nombrePrefabDolian);
			string nombrePrefab = Constantes.nombrePrefabDolian;
			// Mission 0 builds the kid prefab, while EstadoPartida still records the standard
			// Dolian name, so saved progress stays under one key.
			if(mision == 0) nombrePrefab = Constantes.nombrePrefabDolianKid;
			var pj = PersonajesBuilder.BuildPJ(nombrePrefab);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.laocorn == EPersonajeDisponible.FIJO || scriptDatosEsc.laocorn == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabLaocorn)) estadoPartida.AddPersonaje(Constantes.nombrePrefabLaocorn);
				string nombrePrefab = Constantes.nombrePrefabLaocorn;
				// Same split as Dolian: mission 0 builds the FB variant, but the game state keeps
				// the standard Laocorn name.
				if(mision == 0) nombrePrefab = Constantes.nombrePrefabLaocornFB;
			var pj = PersonajesBuilder.BuildPJ(nombrePrefab);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.rahal == EPersonajeDisponible.FIJO || scriptDatosEsc.rahal == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabRahal)) estadoPartida.AddPersonaje(Constantes.nombrePrefabRahal);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRahal);
			personajesArray.Add(pj);
		}
		else if (scriptDatosEsc.rahal == EPersonajeDisponible.SEGUN_EVENTO && estadoPartida.rahalReclutado == true)
		{
			// Rahal is registered before SubirNivelRahal runs, because that method removes him and
			// registers him again.
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabRahal)) estadoPartida.AddPersonaje(Constantes.nombrePrefabRahal);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRahal);
			// rahalAumentoNivel is set to true inside SubirNivelRahal, so the boost is applied on
			// the first load after recruitment and skipped on every later call. The FIJO and
			// DISPONIBLE branch above never applies the boost. The returned PJ replaces the one
			// just built, so the reassignment is required.
			if(!estadoPartida.rahalAumentoNivel) pj = SubirNivelRahal(pj, estadoPartida);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.heinkel == EPersonajeDisponible.FIJO || scriptDatosEsc.heinkel == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabHeinkel)) estadoPartida.AddPersonaje(Constantes.nombrePrefabHeinkel);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabHeinkel);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.guilliam == EPersonajeDisponible.FIJO || scriptDatosEsc.guilliam == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabGuilliam)) estadoPartida.AddPersonaje(Constantes.nombrePrefabGuilliam);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabGuilliam);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.sarik == EPersonajeDisponible.FIJO || scriptDatosEsc.sarik == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabSarik)) estadoPartida.AddPersonaje(Constantes.nombrePrefabSarik);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabSarik);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.lunamaria == EPersonajeDisponible.FIJO || scriptDatosEsc.lunamaria == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabLunamaria)) estadoPartida.AddPersonaje(Constantes.nombrePrefabLunamaria);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLunamaria);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.aslan == EPersonajeDisponible.FIJO || scriptDatosEsc.aslan == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabAslan)) estadoPartida.AddPersonaje(Constantes.nombrePrefabAslan);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAslan);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.zeiss == EPersonajeDisponible.FIJO || scriptDatosEsc.zeiss == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabZeiss)) estadoPartida.AddPersonaje(Constantes.nombrePrefabZeiss);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZeiss);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.asakim == EPersonajeDisponible.FIJO || scriptDatosEsc.asakim == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabAsakim)) estadoPartida.AddPersonaje(Constantes.nombrePrefabAsakim);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAsakim);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.rogarn == EPersonajeDisponible.FIJO || scriptDatosEsc.rogarn == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabRogarn)) estadoPartida.AddPersonaje(Constantes.nombrePrefabRogarn);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRogarn);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.helena == EPersonajeDisponible.FIJO || scriptDatosEsc.helena == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabHelena)) estadoPartida.AddPersonaje(Constantes.nombrePrefabHelena);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabHelena);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.olympia == EPersonajeDisponible.FIJO || scriptDatosEsc.olympia == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabOlympia)) estadoPartida.AddPersonaje(Constantes.nombrePrefabOlympia);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabOlympia);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.zanaah == EPersonajeDisponible.FIJO || scriptDatosEsc.zanaah == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabZanaah)) estadoPartida.AddPersonaje(Constantes.nombrePrefabZanaah);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZanaah);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.rauko == EPersonajeDisponible.FIJO || scriptDatosEsc.rauko == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabRauko)) estadoPartida.AddPersonaje(Constantes.nombrePrefabRauko);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRauko);
			personajesArray.Add(pj);
		}
		
		if(scriptDatosEsc.schneider == EPersonajeDisponible.FIJO || scriptDatosEsc.schneider == EPersonajeDisponible.DISPONIBLE)
		{
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabSchneider)) estadoPartida.AddPersonaje(Constantes.nombrePrefabSchneider);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabSchneider);
			personajesArray.Add(pj);
		}
		else if (scriptDatosEsc.schneider == EPersonajeDisponible.SEGUN_EVENTO && estadoPartida.schneiderReclutado == loadSchneider)
		{
			// Unlike Rahal, Schneider joining by event gets no level change; he is built exactly
			// as in the FIJO and DISPONIBLE case.
			if(!estadoPartida.ExistPersonaje(Constantes.nombrePrefabSchneider)) estadoPartida.AddPersonaje(Constantes.nombrePrefabSchneider);
			var pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabSchneider);
			personajesArray.Add(pj);
		}
		
		// The caller receives a fresh array on each call.
		return personajesArray;
	}
	
	/// <summary>
	/// Rebuilds Rahal at his level plus NIVELES_EXTRA_RAHAL, then copies his progression from the
	/// old PJ: weapon and armour levels and the six stat improvements (vitalidad, maestriaCombate,
	/// destreza, resistencia, velocidad, parangon). Any other field of the old PJ is not carried
	/// over. The old PJ is discarded, and the method returns the new one.
	/// </summary>
	static PJ SubirNivelRahal (PJ pj, EstadoPartida estadoPartida){
		// The entry is removed by tipoPersonaje and added back by prefab name at the end. This
		// leaves EstadoPartida with a Rahal entry again after the rebuild.
		estadoPartida.RemovePersonaje(pj.tipoPersonaje);
		// The level comes from the PJ the caller just built, so a base nivel of 5 yields a new PJ
		// at nivel 12.
		var newPj = PersonajesBuilder.BuildPJ(pj.nombrePrefab, pj.nivel + NIVELES_EXTRA_RAHAL);
		newPj.nivelArma = pj.nivelArma;
		newPj.nivelArmadura = pj.nivelArmadura;
		newPj.vitalidadMejora = pj.vitalidadMejora;
		newPj.maestriaCombateMejora = pj.maestriaCombateMejora;
		newPj.destrezaMejora = pj.destrezaMejora;
		newPj.resistenciaMejora = pj.resistenciaMejora;
		newPj.velocidadMejora = pj.velocidadMejora;
		newPj.parangonMejora = pj.parangonMejora;
		
		estadoPartida.AddPersonaje(Constantes.nombrePrefabRahal);
		// Marks the boost as applied so LoadPersonajes does not apply it again on later loads.
		estadoPartida.rahalAumentoNivel = true;
		return newPj;
	}
	
	
	/// <summary>
	/// Prefers a selection table handed over through a GuardadoTemp object. When no such object
	/// exists, it builds one entry per character, sixteen in all, keyed by prefab name.
	/// Hashtable.Add throws on a duplicate key, so the sixteen name constants must all differ. The
	/// returned table is a new one each time, except when it is taken from GuardadoTemp.
	/// </summary>
	public static Hashtable LoadEstadoEleccionPJs (DataMapa scriptDatosEsc, EstadoPartida estadoPartida) {
		Hashtable estadoEleccionPJs = null;
		
		GameObject guardadoTemp = GameObject.Find("GuardadoTemp");
		// An object created by instantiating a prefab is named with a "(Clone)" suffix, so both
		// names are tried.
		if(guardadoTemp == null) guardadoTemp = GameObject.Find("GuardadoTemp(Clone)");
		if(guardadoTemp != null)
		{
			GuardadoTemp script = (GuardadoTemp)(guardadoTemp.GetComponent("GuardadoTemp"));
			estadoEleccionPJs = script.estadoEleccionPJs;
			// The table has been taken, so the carrier object is destroyed at once rather than at
			// the end of the frame. A second call in the same frame therefore cannot find it and
			// reuse the same table; the next call computes a fresh one.
			Object.DestroyImmediate(guardadoTemp);
		}
		else
		{
			estadoEleccionPJs = new Hashtable();
			estadoEleccionPJs.Add (Constantes.nombrePrefabDolian, 		GetEstadoEleccionPJ(Constantes.nombrePrefabDolian, 		scriptDatosEsc.dolian, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabLaocorn, 		GetEstadoEleccionPJ(Constantes.nombrePrefabLaocorn, 	scriptDatosEsc.laocorn, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabRahal,		GetEstadoEleccionPJ(Constantes.nombrePrefabRahal, 		scriptDatosEsc.rahal, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabHeinkel, 		GetEstadoEleccionPJ(Constantes.nombrePrefabHeinkel, 	scriptDatosEsc.heinkel, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabGuilliam, 	GetEstadoEleccionPJ(Constantes.nombrePrefabGuilliam, 	scriptDatosEsc.guilliam, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabLunamaria,	GetEstadoEleccionPJ(Constantes.nombrePrefabLunamaria, 	scriptDatosEsc.lunamaria, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabAsakim, 		GetEstadoEleccionPJ(Constantes.nombrePrefabAsakim, 		scriptDatosEsc.asakim, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabZanaah, 		GetEstadoEleccionPJ(Constantes.nombrePrefabZanaah, 		scriptDatosEsc.zanaah, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabSarik, 		GetEstadoEleccionPJ(Constantes.nombrePrefabSarik, 		scriptDatosEsc.sarik, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabAslan, 		GetEstadoEleccionPJ(Constantes.nombrePrefabAslan, 		scriptDatosEsc.aslan, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabRogarn,		GetEstadoEleccionPJ(Constantes.nombrePrefabRogarn,		scriptDatosEsc.rogarn, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabOlympia, 		GetEstadoEleccionPJ(Constantes.nombrePrefabOlympia, 	scriptDatosEsc.olympia, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabHelena, 		GetEstadoEleccionPJ(Constantes.nombrePrefabHelena, 		scriptDatosEsc.helena, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabRauko, 		GetEstadoEleccionPJ(Constantes.nombrePrefabRauko, 		scriptDatosEsc.rauko, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabZeiss, 		GetEstadoEleccionPJ(Constantes.nombrePrefabZeiss, 		scriptDatosEsc.zeiss, estadoPartida));
			estadoEleccionPJs.Add (Constantes.nombrePrefabSchneider, 	GetEstadoEleccionPJ(Constantes.nombrePrefabSchneider, 	scriptDatosEsc.schneider, estadoPartida));
		}
		
		return estadoEleccionPJs;
	}
	
	/// <summary>
	/// Maps a map-level availability to a selection state. NO_DISPONIBLE splits on whether
	/// EstadoPartida already knows the character: a known one shows as NO_DISPONIBLE, and an
	/// unknown one as DESCONOCIDO. A value matching no case leaves the default of
	/// EEstadoEleccionPersonaje.
	/// </summary>
	static EEstadoEleccionPersonaje GetEstadoEleccionPJ (string nombrePrefab, EPersonajeDisponible personajeDisponible, EstadoPartida estadoPartida) {
		EEstadoEleccionPersonaje estado = default(EEstadoEleccionPersonaje);
		switch(personajeDisponible)
		{
			case EPersonajeDisponible.NO_DISPONIBLE:
				if(estadoPartida.ExistPersonaje(nombrePrefab)) estado = EEstadoEleccionPersonaje.NO_DISPONIBLE;
				else estado = EEstadoEleccionPersonaje.DESCONOCIDO;
				break;
			case EPersonajeDisponible.FIJO:
				estado = EEstadoEleccionPersonaje.FIJO;
				break;
			case EPersonajeDisponible.DISPONIBLE:
				estado = EEstadoEleccionPersonaje.DISPONIBLE;
				break;
			case EPersonajeDisponible.SEGUN_EVENTO:
				estado = CalcularEstadoSegunEvento(nombrePrefab, estadoPartida);
				break;
		}
		return estado;
	}
	
	/// <summary>
	/// Only Rahal and Schneider have event rules, matching the two SEGUN_EVENTO branches in
	/// LoadPersonajes. An unrecruited Rahal returns NO_DISPONIBLE, while an unrecruited Schneider
	/// returns DESCONOCIDO. Every other character under SEGUN_EVENTO returns DESCONOCIDO.
	/// </summary>
	static EEstadoEleccionPersonaje CalcularEstadoSegunEvento (string nombrePrefab, EstadoPartida estadoPartida) {
		EEstadoEleccionPersonaje estado = EEstadoEleccionPersonaje.DESCONOCIDO;
		if(nombrePrefab == Constantes.nombrePrefabRahal)
		{
			if(estadoPartida.rahalReclutado) estado = EEstadoEleccionPersonaje.DISPONIBLE;
			else estado = EEstadoEleccionPersonaje.NO_DISPONIBLE;
		}
		else if (nombrePrefab == Constantes.nombrePrefabSchneider) {
			if(estadoPartida.schneiderReclutado) estado = EEstadoEleccionPersonaje.DISPONIBLE;
			else estado = EEstadoEleccionPersonaje.DESCONOCIDO;
		}
		else estado = EEstadoEleccionPersonaje.DESCONOCIDO;
		return estado;
	}
	
	/// <summary>
	/// Covers a grid of two pages, two columns and four rows, sixteen slots holding the same
	/// characters as the selection table. Page 0 selects the first page and any other value the
	/// second; column 0 selects the left column and any other value the right. A row outside 0 to 3
	/// returns null. For example, fila 2, columna 1, pagina 1 gives the right column of the second
	/// page, row 2, which is Zanaah.
	/// </summary>
	public static string GetNombrePrefab (int fila, int columna, int pagina) {
		string nombrePrefab = null;
		if(pagina == 0)
		{
			if(columna == 0)
			{
				switch (fila)
				{
					case 0:
						nombrePrefab = Constantes.nombrePrefabDolian;
						break;
					case 1:
						nombrePrefab = Constantes.nombrePrefabRahal;
						break;
					case 2:
						nombrePrefab = Constantes.nombrePrefabGuilliam;
						break;
					case 3:
						nombrePrefab = Constantes.nombrePrefabLunamaria;
						break;
				}
			}
			else
			{
				switch (fila)
				{
					case 0:
						nombrePrefab = Constantes.nombrePrefabLaocorn;
						break;
					case 1:
						nombrePrefab = Constantes.nombrePrefabHeinkel;
						break;
					case 2:
						nombrePrefab = Constantes.nombrePrefabSarik;
						break;
					case 3:
						nombrePrefab = Constantes.nombrePrefabAslan;
						break;
				}
			}
		}
		else
		{
			if(columna == 0)
			{
				switch (fila)
				{
					case 0:
						nombrePrefab = Constantes.nombrePrefabZeiss;
						break;
					case 1:
						nombrePrefab = Constantes.nombrePrefabRogarn;
						break;
					case 2:
						nombrePrefab = Constantes.nombrePrefabOlympia;
						break;
					case 3:
						nombrePrefab = Constantes.nombrePrefabRauko;
						break;
				}
			}
			else
			{	
				switch (fila)
				{
					case 0:
						nombrePrefab = Constantes.nombrePrefabAsakim;
						break;
					case 1:
						nombrePrefab = Constantes.nombrePrefabHelena;
						break;
					case 2:
						nombrePrefab = Constantes.nombrePrefabZanaah;
						break;
					case 3:
						nombrePrefab = Constantes.nombrePrefabSchneider;
						break;
				}
			}
		}
		return nombrePrefab;
	}
	
	/// <summary>
	/// Builds every character's PJ only to read its nombre, so each call performs sixteen BuildPJ
	/// calls. It does not touch EstadoPartida. Duplicate name constants would make Hashtable.Add
	/// throw.
	/// </summary>
	public static Hashtable CalcularNombres () {
		Hashtable nombresPersonajesProtagonistas = new Hashtable();
		// Reused for each character, since only the nombre is kept from each build.
		PJ pj;
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabDolian);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabDolian, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLaocorn);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabLaocorn, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRahal);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabRahal, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabLunamaria);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabLunamaria, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAsakim);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabAsakim, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZanaah);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabZanaah, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabSarik);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabSarik, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabAslan);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabAslan, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRogarn);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabRogarn, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabOlympia);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabOlympia, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabHelena);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabHelena, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabRauko);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabRauko, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabGuilliam);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabGuilliam, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabZeiss);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabZeiss, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabHeinkel);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabHeinkel, pj.nombre);
		
		pj = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabSchneider);
		nombresPersonajesProtagonistas.Add(Constantes.nombrePrefabSchneider, pj.nombre);
		
		// Keys are prefab names and values are display names, so a prefab name from
		// GetNombrePrefab can be looked up directly in this table.
		return nombresPersonajesProtagonistas;
	}
}
