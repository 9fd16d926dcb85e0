using UnityEngine;

public class ProgresoExperiencia : MonoBehaviour {
	
	static int MapaCompletado; 							// Experiencia al acabar el mapa
	static public int ExpSobrante = 0;					// La experiencia obtenida por encima del tope de nivel
	
	static public int ExpNivel = 100;					// Experiencia por nivel
	
	static float CPartida = 0;							// Participacion del protagonista en el combate; 1 si participa, 0.8 si juega en dificilisimo
	
	static int Desafio = 25;							// Expe por cumplir el desafio
	static int VictoriaGen = 40;						// Expe por victoria sobre enemigo general
	static int VictoriaJefe = 60;						// Expe por victoria sobre jefe final
	static int CombateGen = 5;							// Expe por participacion en combate con enemigo general
	static int CombateJefe = 10;						// Expe por participacion en combate con jefe final
	static int Sanar = 10;								// Expe por curar
	
	static int NIVEL_HABILIDAD_NUEVA = 6;
	
	/// Pena por bajo nivel///
	///Solo se le aplica a victoria contra enemigos
	static float CMenoslim= 0.125f;						// Enemigo mas de 5 niveles por debajo del protagonista
	static float CMenos5 = 0.375f;						// Enemigo 5 niveles por debajo del protagonista
	static float CMenos4 = 0.5f;						// Enemigo 4 niveles por debajo del protagonista
	static float CMenos3 = 0.625f;						// Enemigo 3 niveles por debajo del protagonista
	static float CMenos2 = 0.75f;						// Enemigo 2 niveles por debajo del protagonista
	static float CMenos1 = 0.875f;						// Enemigo 1 nivel por debajo del protagonista
	
	/// Bonus por alto nivel///
	static float CIgual = 1;							// Enemigo con el mismo nivel que el protagonista 
	static float CMas1 = 1.125f;						// Enemigo 1 nivel por encima del protagonista 
	static float CMas2 = 1.5f;							// Enemigo 2 niveles por encima del protagonista
	static float CMas3 = 1.75f;							// Enemigo 3 niveles por encima del protagonista
	static float CMas4 = 2.0f;							// Enemigo 4 niveles por encima del protagonista
	static float CMas5 = 2.25f;							// Enemigo 5 niveles por encima del protagonista
	static float CMaslim = 2.5f;						// Enemigo mas de 5 niveles por encima del protagonista
	
	static float CNormal = 1f;							// Participacion cuando juega en dificultad normal
	static float CHard = 0.8f;							// Participacion cuando juega en dificultad dificil y aun no ha completado el recorrido 
														// una vez
	public static bool GanarExperiencia(Personaje per,ETipoExperiencia accion,int niv){
		
		bool subio=false;						  //Sirve para saber si subio el nivel y poder habilitar la habilidad de ese nivel.
		int dif  = 0;
		float factorNivel=0;
		
		if(Managers.Loader().IsOva()){
			return false;	
		}
		
		if (Managers.Loader().IsHardDifficult()) CPartida = CHard;
			else CPartida = CNormal;
	
	
		if (per.nivel < 30){
										//Comprobacion para que no obtenga mas experiencia de lo que deberia al subir raipodo de nivel en un win o un cure.
		per.experiencia = per.experiencia / per.nivel;
			
											// Etapa de factor de nivel
		dif = niv - per.nivel;
			switch (dif){
				case 0:
					factorNivel=CIgual;   // Habia una falla en HARD cuando esto vale 0.
					break;
				case 1:
					factorNivel=CMas1;
					break;
				case 2:
					factorNivel=CMas2;
					break;
				case 3:
					factorNivel=CMas3;
					break;
				case 4:
					factorNivel=CMas4;
					break;
				case 5:
					factorNivel=CMas5;
					break;
				case -1:
					factorNivel=CMenos1;
					break;
				case -2:
					factorNivel=CMenos2;
					break;
				case -3:
					factorNivel=CMenos3;
					break;
				case -4:
					factorNivel=CMenos4;
					break;
				case -5:
					factorNivel=CMenos5;
					break;
				default:
					if(dif>5) factorNivel=CMaslim;
					else factorNivel=CMenoslim;
					break;
			}
		
		
										//Otorga experiencia segun el tipo de accion
		switch (accion){
			case ETipoExperiencia.MAPA_COMPLETADO:		//Mapa completado
				per.experiencia = (int) (per.experiencia + (MapaCompletado*CPartida)); 	 
				break;
			case ETipoExperiencia.DESAFIO_CUMPLIDO:		//Desafío completado
				per.experiencia = (int) (per.experiencia + (Desafio*CPartida));
				break;
			case ETipoExperiencia.VICTORIA_ENEMIGO:		//Victoria contra enemigo
				per.experiencia = (int) (per.experiencia + (VictoriaGen*factorNivel*CPartida));
				break;
			case ETipoExperiencia.COMBATE_ENEMIGO:		//Participación en combate contra enemigo
				per.experiencia = (int) (per.experiencia + (CombateGen*CPartida));
				break;
			case ETipoExperiencia.VICTORIA_JEFE:		//Victoria contra jefe final
				per.experiencia = (int) (per.experiencia + (VictoriaJefe*factorNivel*CPartida));
				break;
			case ETipoExperiencia.COMBATE_JEFE:		//Participación en combate contra jefe final
				per.experiencia = (int) (per.experiencia + (CombateJefe*CPartida));
				break;
			case ETipoExperiencia.SANAR:				//Sanar
				per.experiencia = (int) (per.experiencia + (Sanar*CPartida));
				break;
			default:
				break;
		}
		while (per.nivel < 30 && per.experiencia >= ExpNivel) {
			ExpSobrante = per.experiencia - ExpNivel;
			per.nivel++; 	
			per.experiencia = ExpSobrante;
			if(per.nivel%NIVEL_HABILIDAD_NUEVA==0 && per.nivel <=20) ProgresoHabilidades.DesbloquearHabilidad(per);			//Desbloqueo de nueva habilidad
			LevelUp(per);
			subio = true;
		}
		per.experiencia=per.experiencia*per.nivel; //se almacena la expericia con este factor
		if(per.nivel>=30)per.experiencia=3000;  //No más experiencia porque ya llegó al cap.
		}
		return subio;
	}

	private static void LevelUp(Personaje per){
		
		if(per.clase == "Aprendiz")
			per.experiencia=0;
		else{
			//instanciar un componente (escondido) con las stats que corresponde subir
			GameObject go = (GameObject)Instantiate(Resources.Load("GameObjects/GODatosPersonajes/AtributosPJ/"+per.nivel+per.tipoPersonaje));
			AtributosPersonaje atPersona = (AtributosPersonaje)go.GetComponent("AtributosPersonaje");		
		
			//Setear stats desde el componente nuevo
			per.vitalidadBase = atPersona.vitalidad;
			per.maestriaCombateBase = atPersona.maestriaCombate;
			per.destrezaBase = atPersona.destreza;
			per.resistenciaBase = atPersona.resistencia;
			per.velocidadBase = atPersona.velocidad;
			per.parangonBase = atPersona.parangon;
			
			
			per.vitalidad = per.vitalidadBase + per.vitalidadMejora;
			per.maestriaCombate = per.maestriaCombateBase + per.maestriaCombateMejora;
			per.destreza = per.destrezaBase + per.destrezaMejora;
			per.resistencia = per.resistenciaBase + per.resistenciaMejora;
			per.velocidad = per.velocidadBase + per.velocidadMejora;
			per.parangon = per.parangonBase + per.parangonMejora;
			
			Object.Destroy(go);
		}

	}
	
	public static int GetExperienciaSigNivel(int nivelActual)
	{
		return ExpNivel*nivelActual;
	}
	
	
}
