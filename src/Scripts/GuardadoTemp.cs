using System;
using System.Collections;
using UnityEngine;


/// <summary>
/// Per-map flags and counters. Each field name starts with its map number, and most default to
/// false or 0.
/// </summary>
[Serializable]
public class GuardadoTemp : MonoBehaviour
{
	/*******  Temporal para la elección de personajes *******/
	public Hashtable estadoEleccionPJs;

	/*******  Mapa 0  *******/
	public int turnoActual;
	/// <summary>
	/// Together with turnoActual, these mirror the matching fields of DatosEscenario.
	/// </summary>
	public bool desafioCompletado;
	/// <summary>
	/// This is null until assigned, since no initializer is given.
	/// </summary>
	public String[] personajes;
	
	
	//HABLAR CON KINGSLEY
	public bool mapa0_habloKingsley = false;	
	public bool mapa0_Dolianintacto = false;
	
	
	/*******  Mapa 1  *******/
	public bool mapa1_habloRassar = false;
	
	
	/*******  Mapa 2  *******/
	public bool mapa2_habloWillgut = false;
	
	public bool mapa2_willgut = false;
	
	
	/*******  Mapa 3  *******/
	//0 = guardianes muertos, 1 = guardian1 q solo se mueve, 2 = guardian 2 q solo se mueve, 3 = ninguno si se mueve
	public int mapa3_guardianes = 0;
	
	
	/*******  Mapa 4  *******/
	//MUERTOS
	public bool mapa4_karst = false;
	/// <summary>
	/// There are ten separate flags, one per soldier, with no array. Another soldier needs another
	/// field.
	/// </summary>
	public bool mapa4_soldado1 = false;
	public bool mapa4_soldado2 = false;
	public bool mapa4_soldado3 = false;
	public bool mapa4_soldado4 = false; 
	public bool mapa4_soldado5 = false;
	public bool mapa4_soldado6 = false;
	public bool mapa4_soldado7 = false;
	public bool mapa4_soldado8 = false;
	public bool mapa4_soldado9 = false;
	public bool mapa4_soldado10 = false;
	
	//HABLAR CON KARST
	public bool mapa4_habloKarst = false;
	
	//POSICION DETONADORES
	public float mapa4_casillad1x = 0;
	/// <summary>
	/// The two detonator positions are stored as x, y, z floats. Before anything is stored both
	/// read 0,0,0.
	/// </summary>
	public float mapa4_casillad1y = 0;
	public float mapa4_casillad1z = 0;
	public float mapa4_casillad2x = 0;
	public float mapa4_casillad2y = 0;
	public float mapa4_casillad2z = 0;
	
	//EMBOSCADA
	public bool mapa4_emboscada;
	
	
	/*******  Mapa 005  *******/
	//HABLAR CON LOGUS
	public bool mapa5_habloLogus = false;
	
	
	/*******  Mapa 006  *******/
	//HABLAR CON RITCHER
	public bool mapa6_habloRitcher = false;
	
	//OLEADA
	public int mapa6_oleada = 0;
	
	
	/*******  Mapa 007  *******/
	//HABLAR CON LELCAR
	public bool mapa7_habloLelcar = false;
	
	//OLEADA
	public int mapa7_refuerzos = 0;
	
	
	/*******  Mapa 008  *******/
	//HABLAR CON HELENA
	public bool mapa8_habloHelena = false;
	
	//CORONA
	public bool mapa8_corona = false;
	
	//DUELO
	public bool mapa8_duelo = false;
	
	//CONTROL DE FINAL
	public bool mapa8_control = false;
	
	
	/*******  Mapa 009  *******/
	//HABLAR CON LELCAR
	public bool mapa9_habloLelcar = false;
	
	
	/*******  Mapa 010  *******/
	//HABLAR CON EL MAESTRE MORFEO
	public bool mapa10_habloMaestre = false;
	
	//EVENTO
	public bool mapa10_evento = false;
	/// <summary>
	/// This starts false, separately from mapa10_evento.
	/// </summary>
	public bool mapa10_invulnerable = false;
	
	//RESCATE LUNAMARIA
	public bool mapa10_lunamaria_rescate = false;

	//RESCATE DOLIAN
	public bool mapa10_dolian_rescate = false;
	
	//DUELO
	public bool mapa10_duelo = false;
	
	
	/*******  Mapa 011  *******/
	//HABLAR CON TOR
	public bool mapa11_habloTor = false;
	
	/*******  Mapa 012  *******/
	//HABLAR CON RAHAL
	public bool mapa12_habloRahal = false;
	
	//EVENTO - Comprobar si personajes están en casilla central
	public bool mapa12_Laocorn = false; 
	/// <summary>
	/// These start false like mapa12_Laocorn, with one flag per character checked.
	/// </summary>
	public bool mapa12_Dolian = false;
	public bool mapa12_Rahal = false;
	
	
	/*******  Mapa 013  *******/
	//ESPECTRO
	public bool mapa13_espectro = false;
	
	//DUELO
	public bool mapa13_duelo = false;
	//Si true => No mover a nadie de E5
	
	//SANTUARIO
	public bool mapa13_santuario = false;
	
	//HABLAR CON SHAAM
	public bool mapa13_habloSham = false;
	
	
	/*******  Mapa 014  *******/
	//GUARDIAN EREBO
	public bool mapa14_erebo = false;

	//GUARDIAN KERES
	public bool mapa14_keres = false;
	
	//GUARDIAN SKOTOS
	public bool mapa14_skotos = false;
	
	//GUARDIAN TRINIDAD
	public bool mapa14_trinidad = false;
	
	//HABLAR CON GUARDIANES
	public bool mapa14_habloGuardianes = false;
	
	
	/*******  Mapa 015  *******/
	//TELETRANSPORTE
	public bool mapa15_providencia = false;
	
	//HABLAR CON PROVIDENCE CAERIDO
	public bool mapa15_habloAlexander = false;
	
	//HABLAR CON PROVIDENCE
	public bool mapa15_habloProvidence = false;
	
	//RENACIMIENTO
	public bool mapa15_renacimiento = false;
	
	//RELAMPAGO
	public bool mapa15_relampago = false;
	
	
	/*******  Mapa 101  *******/
	public bool mapa101_intro = false;
	/// <summary>
	/// This counter starts at 0.
	/// </summary>
	public int mapa101_cont = 0;
	public bool mapa101_desafio = false;
	
	
	/*******  Mapa 102  *******/
	public bool mapa102_intro = false;
	public bool mapa102_rogarn = false;
	
	
	/*******  Mapa 103  *******/
	public bool mapa103_intro = false;
	
	
	/*******  Mapa 104  *******/
	public bool mapa104_intro = false;
	/// <summary>
	/// The enemy count for map 104 starts at 0.
	/// </summary>
	public int mapa104_enemigos = 0;
	
	/*******  Todos *******/
	public GuardadoTemp()
	{
		// Unity's serializer skips Hashtable, so the table must be built here or it stays null.
		estadoEleccionPJs = new Hashtable();
	}
}
