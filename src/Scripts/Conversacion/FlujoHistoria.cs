/*
 * Moves the story forward whenever a conversation, a battle map or an intermission ends: the
 * matching public static method looks up the step that just finished and starts the next one
 * through the loader returned by Managers.Loader(). A finished conversation can lead to another
 * conversation by name, to a map or intermission by number, or back to the map already running. A
 * finished map selects the next conversation, and a finished intermission loads the map with the
 * same number. Two branches, after map 12 and after "La_boda", read flags from a scene object
 * named "EstadoPartida".
 */
using UnityEngine;

//Clase que controla el flujo de la historia general.
//Contiene funciones estáticas para cargar los mapas de batalla y las conversaciones así como para saber el 
//siguiente paso a tomar dado un mapa o conversación determinado.
public class FlujoHistoria : ScriptableObject {

	private static void CargarMapa(int numeroMapa){
		Managers.Loader().LoadMap(numeroMapa);
	}
	
	/// <summary>
	/// Stores the scene name on the loader before either branch runs. If a conversation object is
	/// already in the scene, it is told to advance. Otherwise a new conversation is loaded with the
	/// same name.
	/// </summary>
	private static void CargarSiguienteConversacion(string escena){
		Managers.Loader().SetEscenaConversacion(escena);
		GameObject go=GameObject.Find("Conversacion");
		// Unity names instantiated prefab copies with a "(Clone)" suffix, so this second lookup
		// finds a spawned conversation object when no object has the plain name.
		if(go==null)go=GameObject.Find("Conversacion(Clone)");
		if(go!=null){
			Gestor_Conversacion conversacion=(Gestor_Conversacion)go.GetComponent(typeof(Gestor_Conversacion));
			conversacion.SiguienteConversacion();
		}
		else Managers.Loader().LoadConversacion(escena);
		
	}
	
	private static void CargarIntermision(int numeroIntermision){
		Managers.Loader().LoadIntermision(numeroIntermision);
	}
	
	/// <summary>
	/// Closes the conversation overlay and hands control back to the battle map. An object named
	/// "Escenario" with an Escenario component must exist, because the lookup result is used
	/// without a null check.
	/// </summary>
	private static void VolverAlMapa(string escenaActual){
		//resetear la escenaconversacion para que no la vuelva a cargar la proxima vez.
		GameObject go =GameObject.Find("Conversacion");
		if(go==null)go=GameObject.Find("Conversacion(Clone)");
		// Object.Destroy removes the object at the end of the current frame, not immediately.
		if(go)Object.Destroy(go);
			
		//Obtengo un objeto Escenario
		GameObject escenarioGO =GameObject.Find("Escenario");
		Escenario escenarioObj = (Escenario)escenarioGO.GetComponent("Escenario");
		
		
		// Passes the finished scene name so the map can tell which conversation ended, for example
		// which tutorial step.
		escenarioObj.mapa.DidFinishConversation(escenaActual);
	}
	
	/// <summary>
	/// Chooses the next step from the name of the conversation that ended. For example, "Historia"
	/// chains to "Estallido", which loads map 1. When map 1 ends, FinDeMapa(1) starts
	/// "Nuevas_ordenes", and that chain runs through "Discurso" and "Heinkel" to intermission 2.
	/// </summary>
	public static void FinDeConversacion(string escenaActual){
		switch(escenaActual){
			// Both opening conversations load map 69. When map 69 ends, FinDeMapa sends the story
			// on to "Entrenamiento_final".
			case "inicio_narrador":
				CargarMapa(69);
				break;
			case "Entrenamiento_principio":
				CargarMapa(69);
				break;
			// Every tutorial conversation, including the "Fallo_" failure ones, returns to the map
			// already running rather than loading anything new.
			case "Tutorial_movimiento":
				VolverAlMapa(escenaActual);
				break;
			case "Tutorial_ataque":
				VolverAlMapa(escenaActual);
				break;
			case "Tutorial_defensa":
				VolverAlMapa(escenaActual);
				break;
			case "Tutorial_turno":
				VolverAlMapa(escenaActual);
				break;
			case "Fallo_Tutorial_movimiento":
				VolverAlMapa(escenaActual);
				break;
			case "Fallo_Tutorial_ataque":
				VolverAlMapa(escenaActual);
				break;
			case "Fallo_Tutorial_defensa":
				VolverAlMapa(escenaActual);
				break;
	
			case "Entrenamiento_final":
				CargarSiguienteConversacion("Historia");
				break;
			case "Historia":
				CargarSiguienteConversacion("Estallido");
				break;
			case "Estallido":
				CargarMapa(1);
				break;
			case "Reencuentro":
				CargarMapa(1);
				break;
			case "Nuevas_ordenes":
				CargarSiguienteConversacion("Discurso");
				break;
			case "Discurso":
				CargarSiguienteConversacion("Heinkel");
				break;
			case "Heinkel":
				// Trace: intermission 2 ends with FinDeIntermision(2), which loads map 2. When map
				// 2 ends, FinDeMapa(2) starts "Fantasmas".
				CargarIntermision(2);
				break;
			case "Fantasmas":
				CargarSiguienteConversacion("Discusion");
				break;		
			case "Discusion":
				CargarSiguienteConversacion("Separacion");
				break;
			case "Separacion":
				CargarSiguienteConversacion("Trucos_sucios");
				break;
			case "Trucos_sucios":
				CargarIntermision(3);
				break;		
			case "Falsedad":
				CargarSiguienteConversacion("Revelaciones");
				break;
			case "Revelaciones":
				CargarSiguienteConversacion("Triste_pasado");
				break;
			// Loads map 0. When it ends, FinDeMapa(0) continues with "Dolian", so this path is
			// distinct from the map-1 chain.
			case "Triste_pasado":
				CargarMapa(0);
				break;
			case "Dolian":
				CargarSiguienteConversacion("Hermandad");
				break;
			case "Hermandad":
				CargarSiguienteConversacion("Alto_mando");
				break;
			case "Alto_mando":
				CargarSiguienteConversacion("Capitanes");
				break;
			case "Capitanes":
				CargarSiguienteConversacion("Colores");
				break;
			case "Colores":
				CargarIntermision(4);
				break;		
			case "Traicion":
				VolverAlMapa(escenaActual);
				break;
			case "Duelo":
				CargarSiguienteConversacion("Ideales_muertos");
				break;
			case "Ideales_muertos":
				CargarSiguienteConversacion("Tiempo_despues");
				break;
			case "Tiempo_despues":
				CargarSiguienteConversacion("Artesanos");
				break;
			case "Artesanos":
				CargarSiguienteConversacion("Savior_Rex");
				break;
			case "Savior_Rex":
				CargarSiguienteConversacion("Pretorianos");
				break;
			case "Pretorianos":
				CargarIntermision(5);
				break;
				
			case "Medias_verdades":
				CargarSiguienteConversacion("Odre_de_vino");
				break;
			case "Odre_de_vino":
				CargarSiguienteConversacion("Secuestro");
				break;
			case "Secuestro":
				CargarSiguienteConversacion("Pacto");
				break;
			case "Pacto":
				CargarSiguienteConversacion("Princesa_blanca");
				break;
			case "Princesa_blanca":
				CargarIntermision(6);
				break;
				
			case "Antenor":
				CargarSiguienteConversacion("Dos_caras");
				break;
			case "Dos_caras":
				CargarSiguienteConversacion("Razones_personales");
				break;
			case "Razones_personales":
				CargarSiguienteConversacion("Informe");
				break;
			case "Informe":
				CargarSiguienteConversacion("Ejecucion");
				break;
			case "Ejecucion":
				CargarSiguienteConversacion("Voluntad_heroica");
				break;
			case "Voluntad_heroica":
				CargarIntermision(7);
				break;
				
			case "Forja_de_almas":
				VolverAlMapa(escenaActual);
				break;
				
			case "Milagro":
				CargarSiguienteConversacion("Elecciones");
				break;
			case "Elecciones":
				CargarSiguienteConversacion("Piratas");
				break;
			case "Piratas":
				CargarSiguienteConversacion("Legados");
				break;
			case "Legados":
				CargarIntermision(8);
				break;
				
			case "Corona_solar":
				VolverAlMapa(escenaActual);
				break;
			
			case "Apodos":
				CargarSiguienteConversacion("Vinculos");
				break;
			case "Vinculos":
				CargarSiguienteConversacion("Pacto_roto");
				break;
			case "Pacto_roto":
				CargarSiguienteConversacion("Planes_de_boda");
				break;
			case "Planes_de_boda":
				CargarSiguienteConversacion("Princesa_roja");
				break;
			case "Princesa_roja":
				CargarSiguienteConversacion("Espirales");
				break;
			case "Espirales":
				CargarSiguienteConversacion("Estrategias");
				break;
			case "Estrategias":
				CargarSiguienteConversacion("Arrogancia");
				break;
			case "Arrogancia":
				CargarIntermision(9);
				break;
								
			case "Camino_tenebroso":
				CargarSiguienteConversacion("Liberacion");
				break;
			case "Liberacion":
				CargarSiguienteConversacion("Mi_propia_decision");
				break;
			case "Mi_propia_decision":
				CargarSiguienteConversacion("No_hay_pureza");
				break;
			case "No_hay_pureza":
				CargarIntermision(10);
				break;
			
			case "Custodio":
				VolverAlMapa(escenaActual);
				break;
				
			case "Castigo_capital":
				VolverAlMapa(escenaActual);
				break;
			
			case "Mentira_envenenada":
				CargarSiguienteConversacion("Providencia");
				break;
			case "Providencia":
				CargarSiguienteConversacion("Dudas");
				break;
			case "Dudas":
				CargarIntermision(11);
				break;
				
			case "Hermanos":
				CargarSiguienteConversacion("Imperio_roto");
				break;
			case "Imperio_roto":
				CargarSiguienteConversacion("Revancha");
				break;
			case "Revancha":
				CargarSiguienteConversacion("Encrucijada");
				break;
			case "Encrucijada":
				CargarIntermision(12);
				break;
			// Both outcomes chosen after map 12 merge again here and continue with "Sham".
			case "Rahal_muere":
			case "Rahal_vive":
				CargarSiguienteConversacion("Sham");
				break;
			case "Sham":
				CargarSiguienteConversacion("Lealtad");
				break;
			case "Lealtad":
				CargarIntermision(13);
				break;
				
			case "Espectro":
				VolverAlMapa(escenaActual);
				break;
				
			case "Santuario_sagrado":
				VolverAlMapa(escenaActual);
				break;
			case "Remordimientos":
				CargarSiguienteConversacion("Devastacion");
				break;
			case "Devastacion":
				CargarSiguienteConversacion("Trinidad");
				break;
			case "Trinidad":
				CargarIntermision(14);
				break;
			case "Padre_e_hijo":
				CargarSiguienteConversacion("Sin_retorno");
				break;
			case "Sin_retorno":
				CargarIntermision(15);
				break;
			case "Relampago_del_juicio":
				VolverAlMapa(escenaActual);
				break;
			case "Renacimiento":
				VolverAlMapa(escenaActual);
				break;
			case "Lecciones":
				CargarSiguienteConversacion("Reflexion");
				break;
			case "Reflexion":
				CargarSiguienteConversacion("La_partida");
				break;
			case "La_partida":
				CargarSiguienteConversacion("La_apuesta");
				break;
			case "La_apuesta":
				CargarSiguienteConversacion("El_contrato");
				break;
			case "El_contrato":
				CargarSiguienteConversacion("La_novia");
				break;
			case "La_novia":
				CargarSiguienteConversacion("El_novio");
				break;
			case "El_novio":
				CargarSiguienteConversacion("La_boda");
				break;
			// Last story conversation: the secret-ending flag decides whether "El_descanso" plays
			// before the end-game credits or the credits load directly.
			case "La_boda":
				
				if(EndingSecretoDesbloqueado()){
					CargarSiguienteConversacion("El_descanso");
				}
				else{
					Managers.Loader().LoadCreditosFromEndGame();
				}
				
				break;
			case "El_descanso":
				Managers.Loader().LoadCreditosFromEndGame();
				break;
			
			// Any name not listed, including a null string (C# sends a null switch value to
			// default), returns to the running map, just like the explicit VolverAlMapa cases.
			default:
				VolverAlMapa(escenaActual);
				break;
		}
	}
	
	//Carga la siguiente conversacion tomando como parámetro el numeroMapa.
	public static void FinDeMapa(int numeroMapa){
		// Finished map number to next conversation. A number without a case, such as 16, matches
		// nothing and starts nothing.
		switch(numeroMapa){
			case 69:
			CargarSiguienteConversacion("Entrenamiento_final");
			break;
		case 0:
		CargarSiguienteConversacion("Dolian");
		break;
		
		case 1:
			CargarSiguienteConversacion("Nuevas_ordenes");
			break;
		
		case 2:
			CargarSiguienteConversacion("Fantasmas");
			break;
			
		case 3:
			CargarSiguienteConversacion("Falsedad");
			break;
		
		case 4:
			CargarSiguienteConversacion("Duelo");
			break;
			
		case 5:
			CargarSiguienteConversacion("Medias_verdades");
			break;
			
		case 6:
			CargarSiguienteConversacion("Antenor");
			break;
			
		case 7:
			CargarSiguienteConversacion("Milagro");
			break;
		
		case 8:
			CargarSiguienteConversacion("Apodos");
			break;
		
		case 9:
			CargarSiguienteConversacion("Camino_tenebroso");
			break;
		
		case 10:
			CargarSiguienteConversacion("Mentira_envenenada");
			break;
		
		case 11:
			CargarSiguienteConversacion("Hermanos");
			break;
			
		case 12:
			
			// The recruitment flag from the saved game state picks one of two conversations. Both
			// of them lead on to "Sham".
			if(IsRahalReclutado()){
				CargarSiguienteConversacion("Rahal_vive");
			}
			else{
				CargarSiguienteConversacion("Rahal_muere");
			}
			
			break;
			
		case 13:
			CargarSiguienteConversacion("Remordimientos");
			break;
			
		case 14:
			CargarSiguienteConversacion("Padre_e_hijo");
			break;
			
		case 15:
			CargarSiguienteConversacion("Lecciones");
			break;
		
		// Maps 101 to 104 leave the story chain and return to the main menu's extras section.
		case 101:
		case 102:
		case 103:
		case 104:
			Managers.Loader().LoadMenuPrincipalExtras();
			break;
		
		}
	}
	
	//Carga el siguiente mapa tomando como parámetro mision.
	public static void FinDeIntermision(int mision){
		// Each intermission from 2 to 15 loads the map with the same number. For example, 7 loads
		// map 7. Any other value, such as 1, does nothing.
		switch(mision){
		case 2:
			CargarMapa(2);
			break;
		
		case 3:
			CargarMapa(3);
			break;
		
		case 4:
			CargarMapa(4);
			break;
		
		case 5:
			CargarMapa(5);
			break;
		
		case 6:
			CargarMapa(6);
			break;
		
		case 7:
			CargarMapa(7);
			break;
		
		case 8:
			CargarMapa(8);
			break;
		
		case 9:
			CargarMapa(9);
			break;
		
		case 10:
			CargarMapa(10);
			break;
		
		case 11:
			CargarMapa(11);
			break;
		case 12:
			CargarMapa(12);
			break;
			
		case 13:
			CargarMapa(13);
			break;
			
		case 14:
			CargarMapa(14);
			break;
			
		case 15:
			CargarMapa(15);
			break;
		}
	}
	
	/// <summary>
	/// Finds the game-state object by its plain or "(Clone)" name and reads its Rahal recruitment
	/// flag. The object must exist, because the result of the second lookup is used without a null
	/// check.
	/// </summary>
	private static bool IsRahalReclutado(){
		GameObject stateGo = GameObject.Find("EstadoPartida");
		
		if (stateGo == null)
			stateGo = GameObject.Find ("EstadoPartida(Clone)");
		
		EstadoPartida partidaState = (EstadoPartida)stateGo.GetComponent("EstadoPartida");
		
		return partidaState.rahalReclutado;
	}
	
	/// <summary>
	/// Same lookup as IsRahalReclutado, but it reads whether the secret ending is unlocked. It is
	/// consulted only when "La_boda" ends.
	/// </summary>
	private static bool EndingSecretoDesbloqueado(){
		GameObject stateGo = GameObject.Find("EstadoPartida");
		
		if (stateGo == null)
			stateGo = GameObject.Find ("EstadoPartida(Clone)");
		
		EstadoPartida partidaState = (EstadoPartida)stateGo.GetComponent("EstadoPartida");
		
		return partidaState.endingSecretoDesbloqueado;
	}
}
