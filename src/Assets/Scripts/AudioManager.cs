/*
 * Plays all of the game's audio from one component: map, menu and conversation music, one-shot
 * interface and combat effects, and looping footsteps. Awake must run first. It reads saved
 * volumes from PlayerPrefs and adds the three AudioSources that the other play and volume methods
 * use: a looping music source, a one-shot effects source and a looping footsteps source. Callers
 * pass names, map numbers or class names, and switch statements turn these into clips assigned in
 * the Inspector. Map and conversation music goes through NesitoCambioMusica so that a track
 * already playing is not restarted. The volume setters update both PlayerPrefs and the live
 * sources.
 */
using UnityEngine;
using System;

[Serializable]
public class AudioManager : MonoBehaviour 
{ 
	/// <summary>
	/// Default used until Awake finds a saved "musicVolume". It is also the full level that PlayMap
	/// and PlayConversacion restore.
	/// </summary>
	private float musicVolume = 1f;
	/// <summary>
	/// Shared by the effects and footsteps sources. The default of 0.75 holds until Awake reads a
	/// saved "soundVolume".
	/// </summary>
	private float soundVolume = 0.75f;
	
	/// <summary>
	/// Inspector-assigned clips. Each one is reached only through the name, number or class
	/// switches below, so a new clip needs a matching case there.
	/// </summary>
	public AudioClip hojaDesplegadaClip;
	public AudioClip botonClip;
	public AudioClip aceptarClip;
	public AudioClip cancelarClip;
	public AudioClip ataqueArcoClip;
	public AudioClip fuegoClip;
	public AudioClip hieloClip;
	public AudioClip runasClip;
	public AudioClip sanarClip;
	public AudioClip criticoClip;
	public AudioClip falloClip;
	public AudioClip habilidadClip;
	public AudioClip forjaClip;	
	/// <summary>
	/// The seven sword clips are picked by index 1 to 7 in PlayAtaqueEspada.
	/// </summary>
	public AudioClip ataqueEspadas1Clip;
	public AudioClip ataqueEspadas2Clip;
	public AudioClip ataqueEspadas3Clip;
	public AudioClip ataqueEspadas4Clip;
	public AudioClip ataqueEspadas5Clip;	
	public AudioClip ataqueEspadas6Clip;
	public AudioClip ataqueEspadas7Clip;
	public AudioClip ataqueZombieClip;
	/// <summary>
	/// Armour steps 1 to 5 and light steps 1 to 3 are chosen at random by the footstep helpers.
	/// </summary>
	public AudioClip pasosArmadura1Clip;
	public AudioClip pasosArmadura2Clip;
	public AudioClip pasosArmadura3Clip;	
	public AudioClip pasosArmadura4Clip;
	public AudioClip pasosArmadura5Clip;
	public AudioClip pasosLivianoClip1;
	public AudioClip pasosLivianoClip2;
	public AudioClip pasosLivianoClip3;
	public AudioClip pasosLevitandoClip;
	public AudioClip pasoTurnoClip;
	public AudioClip victoriaClip;
	public AudioClip derrotaClip;
	public AudioClip objetivoCumplidoClip;
	public AudioClip continuarClip;	
	public AudioClip subirNivelClip;
	/// <summary>
	/// Map tracks indexed by map number. Tracks 101 to 104 are also reused by the cutscene ids in
	/// PlayConversacion.
	/// </summary>
	public AudioClip mapa0Clip;
	public AudioClip mapa1Clip;
	public AudioClip mapa2Clip;
	public AudioClip mapa3Clip;
	public AudioClip mapa4Clip;
	public AudioClip mapa5Clip;
	public AudioClip mapa6Clip;
	public AudioClip mapa7Clip;
	public AudioClip mapa8Clip;
	public AudioClip mapa9Clip;
	public AudioClip mapa10Clip;
	public AudioClip mapa11Clip;
	public AudioClip mapa12Clip;
	public AudioClip mapa13Clip;
	public AudioClip mapa14Clip;
	public AudioClip mapa15Clip;
	public AudioClip mapa101Clip;
	public AudioClip mapa102Clip;
	public AudioClip mapa103Clip;
	public AudioClip mapa104Clip;
	public AudioClip menuPrincipalClip;
	public AudioClip intermisionClip;	
	/// <summary>
	/// Three conversation tracks, each shared by many conversation ids in PlayConversacion.
	/// </summary>
	public AudioClip conversacion1Clip;
	public AudioClip conversacion2Clip;
	public AudioClip conversacion3Clip;	
	public AudioClip creditosClip;

	/// <summary>
	/// Created in Awake and null before that, so a play or volume call before Awake throws a
	/// NullReferenceException.
	/// </summary>
	private AudioSource musicAudioSource;
	private AudioSource soundAudioSource;
	/// <summary>
	/// A separate looping source lets StopPasos end footsteps without cutting off one-shot effects.
	/// </summary>
	private AudioSource pasosAudioSource;
	
	public virtual float GetVolumenMusica()
	{
		return musicVolume;
	}
	
	public virtual float GetVolumenFX()
	{
		return soundVolume;
	}
	
	/// <summary>
	/// Saves the value so the next Awake restores it, then applies it to the live music source at
	/// once.
	/// </summary>
	public virtual void SetVolumenMusica(float quantity)
	{
		PlayerPrefs.SetFloat("musicVolume", quantity);
		this.musicVolume = quantity;
        musicAudioSource.volume = this.musicVolume;
	}
	
	/// <summary>
	/// Footsteps follow the effects volume, so both sources take the same value.
	/// </summary>
	public virtual void SetVolumenFX(float quantity)
	{
		PlayerPrefs.SetFloat("soundVolume", quantity);
		this.soundVolume = quantity;
        soundAudioSource.volume = this.soundVolume;
        pasosAudioSource.volume = this.soundVolume;
	}
	
    public virtual void Awake()
    { 
		 
	    // Saved values are read before the sources are created so each source starts at the stored
	    // volume.
	    if(PlayerPrefs.HasKey("musicVolume"))
	    {
			 musicVolume = PlayerPrefs.GetFloat("musicVolume");
		}
		
		if(PlayerPrefs.HasKey("soundVolume"))
	    {
			 soundVolume = PlayerPrefs.GetFloat("soundVolume");
		}
        // All three sources sit on this GameObject. Only music and footsteps loop, since effects
        // are played through PlayOneShot.
        musicAudioSource = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        musicAudioSource.loop = true;
        musicAudioSource.volume = musicVolume;
        soundAudioSource = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        soundAudioSource.volume = soundVolume;
        pasosAudioSource = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        pasosAudioSource.volume = soundVolume;
        pasosAudioSource.loop = true;
    }

    /// <summary>
    /// Detaches the current music and footsteps clips when the component is disabled.
    /// </summary>
    public virtual void OnDisable()
    {
        Debug.Log("AudioManager - OnDisable");
        this.musicAudioSource.clip = null;
        this.pasosAudioSource.clip = null;
        this.musicAudioSource.clip = null;
    }

    /// <summary>
    /// Maps a fixed effect name to its clip and plays it once. An unknown name throws before
    /// anything plays. PlayOneShot lets several effects overlap on the one source without replacing
    /// its clip.
    /// </summary>
    public virtual void PlaySound(string soundName) 
    {
      AudioClip clip = null;
		
      switch(soundName)
		{
	      case "hojaDesplegada": clip = hojaDesplegadaClip; break;
		  case "boton": clip = botonClip; break;
		  case "aceptar": clip = aceptarClip; break;
		  case "cancelar": clip = cancelarClip; break;	
		  case "fuego": clip = fuegoClip; break;
		  case "hielo": clip = hieloClip; break;
		  case "runas": clip = runasClip; break;
		  case "sanar": clip = sanarClip; break;
		  case "critico": clip = criticoClip; break;
		  case "fallo": clip = falloClip; break;
		  case "habilidad": clip = habilidadClip; break;
		  case "forja": clip = forjaClip; break;	
		  case "pasoTurno": clip = pasoTurnoClip; break;
		  case "victoria": clip = victoriaClip; break;
		  case "derrota": clip = derrotaClip; break;
		  case "objetivoCumplido": clip = objetivoCumplidoClip; break;
		  case "continuar": clip = continuarClip; break;	
		  case "subirNivel": clip = subirNivelClip; break;
			  //desconocido
			  default: throw new Exception("Error Music clip desconocido"); 
		}
		
        soundAudioSource.PlayOneShot(clip);
    }

    /// <summary>
    /// Returns true when the requested clip differs from the one on the music source. Callers skip
    /// Play when it returns false, so a track shared by consecutive maps or conversations keeps
    /// playing from where it is.
    /// </summary>
    public virtual bool NesitoCambioMusica(AudioClip clip)
    {
        return ((clip!=musicAudioSource.clip)?true:false);
    }
	
	/// <summary>
	/// Map 69 and any unlisted number fall back to mapa0Clip. For example, going from map 3 to 69
	/// switches to mapa0Clip, while going from 0 to 69 keeps the same track running.
	/// </summary>
	public virtual void PlayMap(int mapNumber)
	{
	  AudioClip clip = null;
		
      switch(mapNumber)
		{
	      case 0: clip = mapa0Clip; break;
		  case 1: clip = mapa1Clip; break;
		  case 2: clip = mapa2Clip; break;
		  case 3: clip = mapa3Clip; break;
		  case 4: clip = mapa4Clip; break;
		  case 5: clip = mapa5Clip; break;
		  case 6: clip = mapa6Clip; break;
		  case 7: clip = mapa7Clip; break;
		  case 8: clip = mapa8Clip; break;
		  case 9: clip = mapa9Clip; break;
		  case 10: clip = mapa10Clip; break;
		  case 11: clip = mapa11Clip; break;
		  case 12: clip = mapa12Clip; break;
		  case 13: clip = mapa13Clip; break;
		  case 14: clip = mapa14Clip; break;
		  case 15: clip = mapa15Clip; break;
		  //tutorial es el 0
		  case 69: clip = mapa0Clip; break;
		  //Cutscene 101 al 104
		  case 101: clip = mapa101Clip; break;
		  case 102: clip = mapa102Clip; break;
		  case 103: clip = mapa103Clip; break;
		  case 104: clip = mapa104Clip; break;
			  
		  default: clip = mapa0Clip; break; 
		}
		
		 // Volume is reset to full even when the track does not change, which undoes the halving
		 // that an unknown conversation id applies.
		 musicAudioSource.volume = this.musicVolume;
		 if(NesitoCambioMusica(clip))
		 {
		 	this.musicAudioSource.clip = clip;
		 	this.musicAudioSource.Play();
         }
	}	
	
    /// <summary>
    /// Assigns and plays without checking NesitoCambioMusica, so asking for the current track
    /// restarts it from the beginning.
    /// </summary>
    public virtual void PlayMusic(string musicName) 
    {
      AudioClip clip = null;
		
      switch(musicName)
		{
	      case "menuPrincipal": clip = menuPrincipalClip; break;
		  case "intermision": clip = intermisionClip; break;
		  case "creditos": clip = creditosClip; break;
		}
		
        this.musicAudioSource.clip = clip;
        this.musicAudioSource.Play();
    }	

    /// <summary>
    /// Clearing the clip after stopping makes the next PlayMap or PlayConversacion treat any track
    /// as a change and start it.
    /// </summary>
    public virtual void StopMusic()
    {
        Debug.Log("Music stopped");
        this.musicAudioSource.Stop();
        this.musicAudioSource.clip = null;
    }

    /// <summary>
    /// Picks a track per conversation id. Most ids share one of the three conversation tracks, the
    /// tutorial ids use the map 0 track, and cutscene ids use the 101 to 104 tracks.
    /// </summary>
    public virtual void PlayConversacion(string conversacionId) 
    {
      AudioClip clip = null;
		
      switch(conversacionId)
		{
		  //Inicio de la historia
	      case "inicio_narrador": clip = conversacion3Clip; break;
		  //Tutorial es 0
		  case "Entrenamiento_principio": clip = mapa0Clip; break;
		  case "Tutorial_movimiento": clip = mapa0Clip; break;
		  case "Fallo_Tutorial_movimiento": clip = mapa0Clip; break;
		  case "Tutorial_ataque": clip = mapa0Clip; break;
		  case "Fallo_Tutorial_ataque": clip = mapa0Clip; break;
		  case "Tutorial_defensa": clip = mapa0Clip; break;
		  case "Fallo_Tutorial_defensa": clip = mapa0Clip; break;	
		  case "Tutorial_turno": clip = mapa0Clip; break;
		  //Capítulo 1
	      case "Entrenamiento_final": clip = conversacion1Clip; break;
		  case "Historia": clip = conversacion3Clip; break;
		  case "Estallido": clip = conversacion2Clip; break;
		  case "Reencuentro": clip = conversacion1Clip; break;
		  case "Nuevas_ordenes": clip = conversacion1Clip; break;
		  case "Discurso": clip = conversacion2Clip; break;
		  case "Heinkel": clip = conversacion1Clip; break;
		  case "Fantasmas": clip = conversacion3Clip; break;
		  case "Discusion": clip = conversacion3Clip; break;
		  case "Separacion": clip = conversacion1Clip; break;	
		  case "Trucos_sucios": clip = conversacion3Clip; break;
		  case "Falsedad": clip = conversacion3Clip; break;
		  case "Revelaciones": clip = conversacion3Clip; break;
		  //Capítulo 2
	      case "Triste_pasado": clip = conversacion2Clip; break;
		  case "Dolian": clip = conversacion2Clip; break;
		  case "Hermandad": clip = conversacion1Clip; break;
		  case "Alto_mando": clip = conversacion2Clip; break;
		  case "Capitanes": clip = conversacion1Clip; break;
		  case "Colores": clip = conversacion1Clip; break;
		  case "Traicion": clip = conversacion2Clip; break;
		  case "Duelo": clip = conversacion2Clip; break;
		  case "Ideales_muertos": clip = conversacion3Clip; break;
		  case "Tiempo_despues": clip = conversacion1Clip; break;	
		  //Capítulo 3
	      case "Artesanos": clip = conversacion1Clip; break;
		  case "Savior_Rex": clip = conversacion1Clip; break;
		  case "Pretorianos": clip = conversacion3Clip; break;
		  case "Medias_verdades": clip = conversacion3Clip; break;
		  case "Odre_de_vino": clip = conversacion1Clip; break;
		  case "Secuestro": clip = conversacion3Clip; break;
		  case "Pacto": clip = conversacion2Clip; break;
		  case "Princesa_blanca": clip = conversacion1Clip; break;
		  case "Antenor": clip = conversacion3Clip; break;
		  case "Dos_caras": clip = conversacion3Clip; break;	
		  //Capítulo 4
	      case "Razones_personales": clip = conversacion1Clip; break;
		  case "Informe": clip = conversacion1Clip; break;
		  case "Ejecucion": clip = conversacion3Clip; break;
		  case "Voluntad_heroica": clip = conversacion2Clip; break;
		  case "Forja_de_almas": clip = conversacion2Clip; break;
		  case "Milagro": clip = conversacion2Clip; break;	
		  case "Elecciones": clip = conversacion3Clip; break;
		  //Capítulo 5
	      case "Piratas": clip = conversacion1Clip; break;
		  case "Legados": clip = conversacion2Clip; break;
		  case "Corona_solar": clip = conversacion2Clip; break;
		  case "Apodos": clip = conversacion1Clip; break;
		  case "Vinculos": clip = conversacion1Clip; break;
		  case "Pacto_roto": clip = conversacion3Clip; break;
		  case "Planes_de_boda": clip = conversacion1Clip; break;
		  case "Princesa_roja": clip = conversacion2Clip; break;
		  //Capítulo 6
	      case "Espirales": clip = conversacion3Clip; break;
		  case "Estrategias": clip = conversacion1Clip; break;
		  case "Arrogancia": clip = conversacion2Clip; break;
		  case "Camino_tenebroso": clip = conversacion2Clip; break;
		  case "Liberacion": clip = conversacion3Clip; break;
		  case "Mi_propia_decision": clip = conversacion3Clip; break;
		  case "No_hay_pureza": clip = conversacion2Clip; break;
		  case "Custodio": clip = conversacion2Clip; break;
		  case "Castigo_capital": clip = conversacion2Clip; break;
		  case "Mentira_envenenada": clip = conversacion3Clip; break;
		  //Capítulo 7
	      case "Providencia": clip = conversacion1Clip; break;
		  case "Dudas": clip = conversacion1Clip; break;
		  case "Hermanos": clip = conversacion2Clip; break;
		  case "Imperio_roto": clip = conversacion3Clip; break;
		  case "Revancha": clip = conversacion1Clip; break;
		  case "Encrucijada": clip = conversacion3Clip; break;
		  // Both outcomes of this scene share one track through the fall-through case.
		  case "Rahal_muere":
		  case "Rahal_vive": clip = conversacion3Clip; break;
		  //Capítulo 8
	      case "Sham": clip = conversacion1Clip; break;
		  case "Lealtad": clip = conversacion2Clip; break;
		  case "Espectro": clip = conversacion1Clip; break;
		  case "Santuario_sagrado": clip = conversacion2Clip; break;
		  case "Remordimientos": clip = conversacion1Clip; break;
		  case "Devastacion": clip = conversacion1Clip; break;
		  case "Trinidad": clip = conversacion3Clip; break;
		  case "Padre_e_hijo": clip = conversacion3Clip; break;
		  case "Sin_retorno": clip = conversacion2Clip; break;
		  case "Relampago_del_juicio": clip = conversacion3Clip; break;	
		  case "Renacimiento": clip = conversacion2Clip; break;
		  //Cap 9
	      case "Lecciones": clip = conversacion3Clip; break;
		  case "Reflexion": clip = conversacion1Clip; break;
		  // A few chapter 9 ids reuse map tracks 8 and 9 instead of a conversation track.
		  case "La_partida": clip = mapa8Clip; break;
		  case "La_apuesta": clip = conversacion2Clip; break;
		  case "El_contrato": clip = conversacion1Clip; break;
		  case "La_novia": clip = mapa9Clip; break;
		  case "El_novio": clip = mapa9Clip; break;
		  case "La_boda": clip = mapa9Clip; break;
		  case "El_descanso": clip = conversacion3Clip; break;
		  //Cutscenes
		  case "Giro_inesperado": clip = mapa101Clip; break;
		  case "Embarcacion_misteriosa": clip = mapa102Clip; break;
		  case "Refugio": clip = mapa103Clip; break;
		  case "Rahal_is_back":clip = mapa104Clip; break;
			  
			  
			  //default
			  default: Debug.Log("Conversacion audio default"); 
			  // An unknown id keeps whatever track is playing but halves its volume. For example,
			  // 0.8 becomes 0.4 and stays there until the next map, known conversation or
			  // SetVolumenMusica restores it.
			  clip=null;
			  musicAudioSource.volume = this.musicVolume / 2;			  
			  break;
		}
		// Only a known id touches the current clip. Full volume is restored first so that an
		// earlier halving does not persist.
		if(clip!=null)
		{
           musicAudioSource.volume = this.musicVolume;
           if(NesitoCambioMusica(clip))
           {
		     this.musicAudioSource.clip = clip;
		     this.musicAudioSource.Play();
           }
		}
    }
	
	//Cada clase tiene un ataque diferente
    public virtual void PlayAtaque(string clase) 
    {
      // Sword classes share the random sword clips, and Hechicero plays no attack sound. An
      // unknown class is logged as an error instead of throwing, unlike in PlaySound.
      switch(clase)
		{
	      case "Aprendiz": PlayAtaqueEspada(); break;
		  case "Conquistador": PlayAtaqueEspada(); break;
		  case "Custodio": PlayAtaqueEspada(); break;
		  case "Paladin": PlayAtaqueEspada(); break;
		  case "Kensei": PlayAtaqueEspada(); break;	
		  case "Gerspent": PlayAtaqueEspada(); break;
		  case "Berserker": PlayAtaqueEspada(); break;
		  case "Exploradora": PlayAtaqueArco(); break;
		  case "Hechicero": break;
		  case "Zombie": PlayAtaqueZombie(); break;
			  //desconocido
			  default: Debug.LogError("Clase mal puesta: " + clase); break;
		}
    }
	
    private void PlayAtaqueZombie()
    {
		AudioClip clip = null;
		
		// Unity's integer Random.Range excludes its upper bound, so this always yields 1 and the
		// single zombie clip.
		int soundN = UnityEngine.Random.Range(1, 2);
		switch(soundN)
		{
	      case 1: clip = ataqueZombieClip; break;
		}
        soundAudioSource.PlayOneShot(clip);
    }
	
    private void PlayAtaqueArco()
    {
		AudioClip clip = null;
		
		// Same single-choice pattern as the zombie attack: the range yields only 1.
		int soundN = UnityEngine.Random.Range(1, 2);
		switch(soundN)
		{
	      case 1: clip = ataqueArcoClip; break;
		}
        soundAudioSource.PlayOneShot(clip);
    }

    private void PlayAtaqueEspada()
    {
		AudioClip clip = null;
		// Yields 1 to 7, so each of the seven sword clips is equally likely.
		int soundN = UnityEngine.Random.Range(1, 8);
		switch(soundN)
		{
		  case 1: clip = ataqueEspadas1Clip; break;
		  case 2: clip = ataqueEspadas2Clip; break;
		  case 3: clip = ataqueEspadas3Clip; break;
		  case 4: clip = ataqueEspadas4Clip; break;
		  case 5: clip = ataqueEspadas5Clip; break;
		  case 6: clip = ataqueEspadas6Clip; break;	
		  case 7: clip = ataqueEspadas7Clip; break;
		}
        soundAudioSource.PlayOneShot(clip);
    }	
    /// <summary>
    /// Sets a looping step sound by class: armour for the heavy classes, light steps for most
    /// others and levitation for Hechicero. The sound keeps looping until StopPasos is called.
    /// </summary>
    public virtual void PlayPasos(string clase) 
    {
      switch(clase)
		{
	      case "Conquistador": PlayPasosArmadura(); break;
		  case "Custodio": PlayPasosArmadura(); break;
		  case "Paladin": PlayPasosArmadura(); break;
		  case "Kensei": PlayPasosLiviano(); break;
		  case "Exploradora": PlayPasosLiviano(); break;
		  case "Gerspent": PlayPasosLiviano(); break;	
		  case "Berserker": PlayPasosLiviano(); break;
		  case "Aprendiz": PlayPasosLiviano(); break;
		  case "Zombie": PlayPasosLiviano(); break;
		  case "Hechicero": PlayPasosLevitando(); break;
			//desconocido
			default: Debug.LogError("Clase mal puesta: " + clase); break;
		}
	}
	
    private void PlayPasosArmadura()
    {
		AudioClip clip = null;
		// Range(1, 6) yields 1 to 5, matching the five armour clips.
		int soundN = UnityEngine.Random.Range(1, 6);
		switch(soundN)
		{
	      case 1: clip = pasosArmadura1Clip; break;
		  case 2: clip = pasosArmadura2Clip; break;
		  case 3: clip = pasosArmadura3Clip; break;
		  case 4: clip = pasosArmadura4Clip; break;
		  case 5: clip = pasosArmadura5Clip; break;
		}

        // Replacing the clip and calling Play restarts the looping source, so each call switches
        // to a new random step clip.
        pasosAudioSource.clip = clip;
        pasosAudioSource.Play();
    }
    
	private void PlayPasosLiviano()
    {
		AudioClip clip = null;
		// Yields 1 to 3 for the three light step clips.
		int soundN = UnityEngine.Random.Range(1, 4);
		switch(soundN)
		{
	      case 1: clip = pasosLivianoClip1; break;
		  case 2: clip = pasosLivianoClip2; break;
		  case 3: clip = pasosLivianoClip3; break;
		}

        pasosAudioSource.clip = clip;
        pasosAudioSource.Play();
    }
    
	private void PlayPasosLevitando()
    {
		AudioClip clip = null;
		// With equal bounds Unity returns the lower bound, so this is always 1.
		int soundN = UnityEngine.Random.Range(1, 1);
		switch(soundN)
		{
	      case 1: clip = pasosLevitandoClip; break;
		}

        pasosAudioSource.clip = clip;
        pasosAudioSource.Play();
    }	
	
    /// <summary>
    /// Only stops the loop. The clip stays assigned until the next PlayPasos call replaces it.
    /// </summary>
    public virtual void StopPasos()
    {
        this.pasosAudioSource.Stop();
    }
	
    /// <summary>
    /// Plays a clip at a world position on its own temporary GameObject, using the given volume and
    /// pitch rather than the manager's volumes. The clip must not be null, since its name and
    /// length are read. The returned source exists only until the scheduled destruction.
    /// </summary>
    public virtual AudioSource Play(AudioClip clip, Vector3 point, float volume, float pitch)
    {
        GameObject go = new GameObject ("Audio: " + clip.name);
        go.transform.position = point;
         
        AudioSource source = go.AddComponent(typeof(AudioSource)) as AudioSource;
        source.clip = clip;
        source.volume = volume;
        source.pitch = pitch;
        source.Play();
        // The delayed Destroy removes the object and its source clip.length seconds after playback
        // starts.
        UnityEngine.Object.Destroy(go, clip.length);
         
        return source;
    }
	
}
