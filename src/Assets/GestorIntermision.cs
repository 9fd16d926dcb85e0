/*
 * Runs the screen shown between missions. Start loads the mission's map-data prefab and the shared
 * EstadoPartida object, builds the roster and the per-name choice table from them, and registers
 * itself as the delegate of every child panel. For mission 2, or for missions 5, 10 and 14 when no
 * vote is stored, it first runs a tutorial or vote panel. The panel methods switch which panels
 * are enabled, and they and the character-change methods refresh every panel. Menu creates the
 * options, save/load, help and configuration menus together, and OpcionesCancelar or OnDisable
 * destroys them together. Saving writes the roster and choices to an XML file per slot, and
 * Continuar hands the chosen party to FlujoHistoria.
 */
using Boo.Lang;
using System;
using System.Collections;
using System.Xml;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Implements every panel and menu callback interface so each child panel and menu calls back into
/// this one object, which owns the roster and the current-character index they all read.
/// </summary>
[Serializable]
public class GestorIntermision : MonoBehaviour, IPantallaAtributosDelegate, IPantallaBaseDelegate, IPantallaEscuadra, IPantallaForja, IPantallaHabilidadesDelegate, IPantallaMision, IPantallaRetratosDelegate, IMenuAyuda, IGuardar, IMenuConfiguracion, IMenuOpciones
{
    /// <summary>
    /// Intermission number from the loader; it picks the map-data prefab, decides the tutorial or
    /// vote branch, is written into saves and is passed to FlujoHistoria at the end.
    /// </summary>
    private int mision;

    /// <summary>
    /// Elements are coerced to Personaje or to PJ when read, depending on the caller; numPersActual
    /// indexes into this list.
    /// </summary>
    private UnityScript.Lang.Array personajes; // Type: Personaje[]

    /// <summary>
    /// Keyed by character name; values are cast to EEstadoEleccionPersonaje when building the party
    /// and written with ToString when saving.
    /// </summary>
    private Hashtable estadoEleccionPJs;

    /// <summary>
    /// Starts at 0, so Start selects the first roster entry; prev/next wrap it within the roster
    /// bounds.
    /// </summary>
    private int numPersActual;

    /// <summary>
    /// Cached entry at numPersActual; every method that changes the index reassigns it, because
    /// GetPersonaje returns this field rather than re-reading the list.
    /// </summary>
    private Personaje persActual;

    /// <summary>
    /// Instance of the mission's map-data prefab, destroyed in OnDisable.
    /// </summary>
    private GameObject mapaDataGO;

    private DataMapa scriptDatosEsc;

    private EstadoPartida estadoPartida;

    private PantallaBase pantallaBase;

    private PantallaRetratos pantallaRetratos;

    private PantallaAtributos pantallaAtributos;

    private PantallaHabilidades pantallaHabilidades;

    private PantallaForja pantallaForja;

    private PantallaEscuadra pantallaEscuadra;

    private PantallaMision pantallaMision;

    /// <summary>
    /// These menu objects stay null until Menu instantiates them, so the Opciones*, Guardar and
    /// *Cancelar callbacks assume Menu has already run.
    /// </summary>
    private GameObject _menuOpciones;

    private MenuOpciones _menuOpcionesScript;

    private GameObject _menuCargarGuardar;

    private MenuCargarGuardar _menuCargarGuardarScript;

    private GameObject _menuAyuda;

    private MenuAyuda _menuAyudaScript;

    private GameObject _menuConfiguracion;

    private MenuConfiguracion _menuConfiguracionScript;

    /// <summary>
    /// Darkened backdrop created by Menu behind the menus, destroyed with them.
    /// </summary>
    private GameObject fondoOscurecidoGO;

    private GameObject pantallaTutorial;

    private GameObject pantallaVotacion;

    public virtual void Start()
    {
        mision = Managers.Loader().NumeroIntermision();
        // Builds the resource path by appending the number, e.g. mision 5 gives
        // "GameObjects/GODatosMapas/Mapa5".
        mapaDataGO = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("GameObjects/GODatosMapas/Mapa", (object)mision))));
        scriptDatosEsc = (DataMapa)mapaDataGO.GetComponent("DataMapa");
        GameObject estadoPartidaGO = GameObject.Find("EstadoPartida");
        // Falls back to the "(Clone)" name that Unity gives instantiated copies, since the state
        // object may have been created with Instantiate.
        if ((UnityEngine.Object)estadoPartidaGO == (UnityEngine.Object)null) estadoPartidaGO = GameObject.Find("EstadoPartida(Clone)");
        estadoPartida = (EstadoPartida)estadoPartidaGO.GetComponent("EstadoPartida");
        // Both lookups above must be done first because the roster and the choice table are built
        // from the map data and the game state together.
        personajes = EscuadronHelper.LoadPersonajes(scriptDatosEsc, estadoPartida, mision);
        estadoEleccionPJs = EscuadronHelper.LoadEstadoEleccionPJs(scriptDatosEsc, estadoPartida);
        {
            // Selects entry 0 as the starting character, which assumes the roster has at least one
            // entry.
            object elemento = personajes[numPersActual];
            if (!(elemento is Personaje)) elemento = Boo.Lang.Runtime.RuntimeServices.Coerce(elemento, typeof(Personaje));
            persActual = (Personaje)elemento;
        }
        // Each panel is found among this object's children and given this object as delegate, so
        // the panels pull character and map data back through the interface methods below.
        pantallaBase = (PantallaBase)((Component)this).gameObject.GetComponentInChildren(typeof(PantallaBase));
        pantallaBase.@delegate = ((IPantallaBaseDelegate)this);
        pantallaRetratos = (PantallaRetratos)((Component)this).gameObject.GetComponentInChildren(typeof(PantallaRetratos));
        pantallaRetratos.@delegate = ((IPantallaRetratosDelegate)this);
        pantallaAtributos = (PantallaAtributos)((Component)this).gameObject.GetComponentInChildren(typeof(PantallaAtributos));
        pantallaAtributos.@delegate = ((IPantallaAtributosDelegate)this);
        pantallaHabilidades = (PantallaHabilidades)((Component)this).gameObject.GetComponentInChildren(typeof(PantallaHabilidades));
        pantallaHabilidades.@delegate = ((IPantallaHabilidadesDelegate)this);
        pantallaForja = (PantallaForja)((Component)this).gameObject.GetComponentInChildren(typeof(PantallaForja));
        pantallaForja.@delegate = ((IPantallaForja)this);
        pantallaEscuadra = (PantallaEscuadra)((Component)this).gameObject.GetComponentInChildren(typeof(PantallaEscuadra));
        pantallaEscuadra.@delegate = ((IPantallaEscuadra)this);
        pantallaMision = (PantallaMision)((Component)this).gameObject.GetComponentInChildren(typeof(PantallaMision));
        pantallaMision.@delegate = ((IPantallaMision)this);
        // Mission 2 shows the tutorial, with the panels disabled until the coroutine ends and
        // opens the attributes view.
        if (mision == 2)
        {
            pantallaTutorial = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/PantallaTutorial")));
            DeactivatePantallas();
            StartCoroutine_Auto(Tutorial());
        }
        else
            if (mision == 5 || mision == 10 || mision == 14)
                if (!PlayerPrefs.HasKey(Constantes.playerDidVoteKey))
                {
                    pantallaVotacion = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/PantallaVotacion")));
                    DeactivatePantallas();
                    StartCoroutine_Auto(Vote());
                }
    }

    /// <summary>
    /// Destroys the map data and any menus Menu created, so leaving the intermission leaves none of
    /// them in the scene.
    /// </summary>
    public virtual void OnDisable()
    {
        UnityEngine.Object.Destroy((UnityEngine.Object)mapaDataGO);
        scriptDatosEsc = null;
        UnityEngine.Object.Destroy((UnityEngine.Object)_menuOpciones);
        UnityEngine.Object.Destroy((UnityEngine.Object)_menuCargarGuardar);
        UnityEngine.Object.Destroy((UnityEngine.Object)_menuAyuda);
        UnityEngine.Object.Destroy((UnityEngine.Object)_menuConfiguracion);
        _menuOpcionesScript = null;
        _menuCargarGuardarScript = null;
        _menuAyuda = null;
        _menuConfiguracion = null;
        UnityEngine.Object.Destroy((UnityEngine.Object)fondoOscurecidoGO);
    }

    /// <summary>
    /// Disables the six switchable panels; pantallaBase is not touched, so it stays as it was.
    /// </summary>
    private void DeactivatePantallas()
    {
        pantallaRetratos.enabled = false;
        pantallaAtributos.enabled = false;
        pantallaHabilidades.enabled = false;
        pantallaForja.enabled = false;
        pantallaEscuadra.enabled = false;
        pantallaMision.enabled = false;
    }

    /// <summary>
    /// Refreshes all six panels whatever their enabled state, so hidden panels also pick up the
    /// current character.
    /// </summary>
    private void RefreshAll()
    {
        pantallaRetratos.Refresh();
        pantallaAtributos.Refresh();
        pantallaHabilidades.Refresh();
        pantallaForja.Refresh();
        pantallaEscuadra.Refresh();
        pantallaMision.Refresh();
    }

    /// <summary>
    /// Polls once per frame until the tutorial reports haTerminado, then disables it and opens the
    /// attributes view.
    /// </summary>
    private System.Collections.IEnumerator Tutorial()
    {
        PantallaTutorial scriptTutorial = (PantallaTutorial)pantallaTutorial.GetComponent("PantallaTutorial");
        scriptTutorial.enabled = true;
        while (!scriptTutorial.haTerminado)
            yield return null;
        scriptTutorial.enabled = false;
        Atributos();
    }

    /// <summary>
    /// Same flow as Tutorial but for the vote panel; only after it finishes do the normal panels
    /// appear.
    /// </summary>
    private System.Collections.IEnumerator Vote()
    {
        PantallaVotacion scriptVotacion = (PantallaVotacion)pantallaVotacion.GetComponent("PantallaVotacion");
        scriptVotacion.enabled = true;
        while (!scriptVotacion.haTerminado)
            yield return null;
        scriptVotacion.enabled = false;
        Atributos();
    }

    public virtual Personaje GetPersonaje()
    {
        return persActual;
    }

    /// <summary>
    /// Returns false because this caller is the intermission, not the statistics menu.
    /// </summary>
    public virtual bool IsMenuEstadisticas()
    {
        return false;
    }

    /// <summary>
    /// Each view method first disables every panel, then enables the portrait strip plus one
    /// content panel, so only one content panel is ever active after the call.
    /// </summary>
    public virtual void Atributos()
    {
        DeactivatePantallas();
        pantallaRetratos.enabled = true;
        pantallaAtributos.enabled = true;
        RefreshAll();
    }

    public virtual void Habilidades()
    {
        DeactivatePantallas();
        pantallaRetratos.enabled = true;
        pantallaHabilidades.enabled = true;
        RefreshAll();
    }

    public virtual void Forja()
    {
        DeactivatePantallas();
        pantallaRetratos.enabled = true;
        pantallaForja.enabled = true;
        RefreshAll();
    }

    public virtual void Escuadra()
    {
        DeactivatePantallas();
        pantallaRetratos.enabled = true;
        pantallaEscuadra.enabled = true;
        RefreshAll();
    }

    /// <summary>
    /// Unlike the other views, the mission view is shown without the portrait strip.
    /// </summary>
    public virtual void Mision()
    {
        DeactivatePantallas();
        pantallaMision.enabled = true;
        RefreshAll();
    }

    /// <summary>
    /// Creates all four menus at once but enables only the options menu; the others are enabled
    /// later by the Opciones* callbacks and hand control back through the *Cancelar callbacks.
    /// </summary>
    public virtual void Menu()
    {
        _menuOpciones = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuOpciones")));
        _menuOpcionesScript = (MenuOpciones)_menuOpciones.GetComponent("MenuOpciones");
        _menuOpcionesScript.esIntermision = true;
        _menuOpcionesScript.@delegate = ((IMenuOpciones)this);
        _menuCargarGuardar = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuCargarGuardar")));
        _menuCargarGuardarScript = (MenuCargarGuardar)_menuCargarGuardar.GetComponent("MenuCargarGuardar");
        _menuCargarGuardarScript.@delegate = ((IGuardar)this);
        _menuAyuda = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuAyuda")));
        _menuAyudaScript = (MenuAyuda)_menuAyuda.GetComponent("MenuAyuda");
        _menuAyudaScript.@delegate = ((IMenuAyuda)this);
        _menuConfiguracion = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuConfiguracion")));
        _menuConfiguracionScript = (MenuConfiguracion)_menuConfiguracion.GetComponent("MenuConfiguracion");
        _menuConfiguracionScript.@delegate = ((IMenuConfiguracion)this);
        // The options menu learns whether loading is possible from the save/load menu, so that
        // menu must exist before this line.
        _menuOpcionesScript.puedeCargar = _menuCargarGuardarScript.PuedeCargar();
        _menuOpcionesScript.enabled = true;
        fondoOscurecidoGO = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOOtros/FondoOscurecido")));
        FondoOscurecido fondoOscurecidoScript = (FondoOscurecido)fondoOscurecidoGO.GetComponent("FondoOscurecido");
        // Sets the backdrop's depth field to 1.
        fondoOscurecidoScript.depth = 1;
    }

    public virtual void Estados()
    {
    }

    public virtual void Salir()
    {
    }

    /// <summary>
    /// Total party slots come from the map data, not from the roster length.
    /// </summary>
    public virtual int GetTotalPersonajesDisponibles()
    {
        return scriptDatosEsc.totalPersonajes;
    }

    public virtual Hashtable GetEstadosEleccion()
    {
        return estadoEleccionPJs;
    }

    /// <summary>
    /// Linear scan by prefab name; if several match, the last one wins, and if none match, the
    /// index and current character stay unchanged but the panels are still refreshed.
    /// </summary>
    public virtual void SetPersonaje(string nombrePrefab)
    {
        for (int i = 0; i < ((System.Collections.ICollection)personajes).Count; i++)
        {
            object elemento = personajes[i];
            if (!(elemento is PJ)) elemento = Boo.Lang.Runtime.RuntimeServices.Coerce(elemento, typeof(PJ));
            PJ pj = (PJ)elemento;
            if (pj.nombrePrefab == nombrePrefab) numPersActual = i;
        }
        {
            object elemento = personajes[numPersActual];
            if (!(elemento is Personaje)) elemento = Boo.Lang.Runtime.RuntimeServices.Coerce(elemento, typeof(Personaje));
            persActual = (Personaje)elemento;
        }
        RefreshAll();
    }

    public virtual DataMapa GetDatosMapa()
    {
        return scriptDatosEsc;
    }

    public virtual int GetPuntosForja()
    {
        return estadoPartida.puntosForja;
    }

    public virtual void SetPuntosForja(int puntosForja)
    {
        estadoPartida.puntosForja = puntosForja;
    }

    /// <summary>
    /// Steps back with wrap-around, e.g. with 4 characters index 0 becomes -1 and then 3.
    /// </summary>
    public virtual void SetPersonajeAnterior()
    {
        numPersActual--;
        if (numPersActual < 0) numPersActual = ((System.Collections.ICollection)personajes).Count - 1;
        {
            object elemento = personajes[numPersActual];
            if (!(elemento is Personaje)) elemento = Boo.Lang.Runtime.RuntimeServices.Coerce(elemento, typeof(Personaje));
            persActual = (Personaje)elemento;
        }
        RefreshAll();
    }

    /// <summary>
    /// Steps forward with wrap-around, e.g. with 4 characters index 3 becomes 4 and then 0.
    /// </summary>
    public virtual void SetPersonajeSiguiente()
    {
        numPersActual++;
        if (numPersActual >= ((System.Collections.ICollection)personajes).Count) numPersActual = 0;
        {
            object elemento = personajes[numPersActual];
            if (!(elemento is Personaje)) elemento = Boo.Lang.Runtime.RuntimeServices.Coerce(elemento, typeof(Personaje));
            persActual = (Personaje)elemento;
        }
        RefreshAll();
    }

    /// <summary>
    /// Proceeds only when PantallaEscuadra.CalcularPersDisponibles returns 0 for the choice table
    /// and slot total; otherwise it spawns the missing-members message and stays. The order is to
    /// build the party, write the roster into the game state, then hand over to FlujoHistoria.
    /// </summary>
    public virtual void OpcionesContinuar()
    {
        Debug.Log("Continuar");
        if (PantallaEscuadra.CalcularPersDisponibles(GetEstadosEleccion(), GetTotalPersonajesDisponibles()) == 0)
        {
            CrearPersonajesSeleccionados();
            ActualizarEstadoPartida();
            FlujoHistoria.FinDeIntermision(mision);
        }
        else
            UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MensajeFaltanMiembros"));
    }

    /// <summary>
    /// Each Opciones* callback hides the options menu and enables one sub-menu; the matching
    /// *Cancelar callback reverses it.
    /// </summary>
    public virtual void OpcionesConfiguracion()
    {
        _menuOpcionesScript.enabled = false;
        _menuConfiguracionScript.enabled = true;
    }

    /// <summary>
    /// Save and load share one menu, and isCargar chooses the mode before it is enabled.
    /// </summary>
    public virtual void OpcionesGuardar()
    {
        _menuOpcionesScript.enabled = false;
        _menuCargarGuardarScript.isCargar = false;
        _menuCargarGuardarScript.enabled = true;
    }

    public virtual void OpcionesCargar()
    {
        _menuOpcionesScript.enabled = false;
        _menuCargarGuardarScript.isCargar = true;
        _menuCargarGuardarScript.enabled = true;
    }

    /// <summary>
    /// Destroys every menu object and the backdrop created by Menu, returning to the bare
    /// intermission screen.
    /// </summary>
    public virtual void OpcionesCancelar()
    {
        UnityEngine.Object.Destroy((UnityEngine.Object)_menuOpciones);
        UnityEngine.Object.Destroy((UnityEngine.Object)_menuCargarGuardar);
        UnityEngine.Object.Destroy((UnityEngine.Object)_menuAyuda);
        UnityEngine.Object.Destroy((UnityEngine.Object)_menuConfiguracion);
        _menuOpcionesScript = null;
        _menuCargarGuardarScript = null;
        _menuAyuda = null;
        _menuConfiguracion = null;
        UnityEngine.Object.Destroy((UnityEngine.Object)fondoOscurecidoGO);
    }

    public virtual void OpcionesAyuda()
    {
        _menuOpcionesScript.enabled = false;
        _menuAyudaScript.enabled = true;
    }

    public virtual void OpcionesEstadisticas()
    {
    }

    public virtual void OpcionesReiniciarMapa()
    {
    }

    /// <summary>
    /// Writes the file, shows the saved message, reloads the slot list so it shows the new save,
    /// then returns to the options menu.
    /// </summary>
    public virtual void Guardar(int slot)
    {
        GuardarMethod(slot);
        UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MensajeGuardado"));
        _menuCargarGuardarScript.ActualizarDatos();
        CargarGuardarCancelar();
    }

    public virtual void CargarGuardarCancelar()
    {
        _menuCargarGuardarScript.enabled = false;
        _menuOpcionesScript.enabled = true;
    }

    public virtual void AyudaCancelar()
    {
        _menuAyudaScript.enabled = false;
        _menuOpcionesScript.enabled = true;
    }

    public virtual void ConfiguracionCancelar()
    {
        _menuConfiguracionScript.enabled = false;
        _menuOpcionesScript.enabled = true;
    }

    /// <summary>
    /// Pushes the roster into the game state first so the Personajes section reflects changes made
    /// on this screen. It builds a document with root Intermision holding scalar fields, then a
    /// Personajes list and a PersonajesSel list. Values are written with ToString, so booleans
    /// appear as "True" or "False".
    /// </summary>
    private void GuardarMethod(int slot)
    {
        ActualizarEstadoPartida();
        XmlDocument xmlDocument = new XmlDocument();
        XmlDeclaration declaracion = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
        // The document has no root yet, so DocumentElement is null and InsertBefore places the
        // declaration at the end of the still-empty document, ahead of the root appended next.
        xmlDocument.InsertBefore(declaracion, xmlDocument.DocumentElement);
        XmlElement xmlElement = xmlDocument.CreateElement("Intermision");
        xmlDocument.AppendChild(xmlElement);
        XmlElement dificultadElement = xmlDocument.CreateElement("Difficulty");
        dificultadElement.InnerText = Managers.Loader().IsHardDifficult().ToString();
        xmlElement.AppendChild(dificultadElement);
        XmlElement misionElement = xmlDocument.CreateElement("Mision");
        misionElement.InnerText = mision.ToString();
        xmlElement.AppendChild(misionElement);
        XmlElement tiempoElement = xmlDocument.CreateElement("Tiempo");
        tiempoElement.InnerText = Managers.Game().GetTiempoJuego().ToString();
        xmlElement.AppendChild(tiempoElement);
        XmlElement forjaElement = xmlDocument.CreateElement("Forja");
        forjaElement.InnerText = estadoPartida.puntosForja.ToString();
        xmlElement.AppendChild(forjaElement);
        XmlElement rahalRecElement = xmlDocument.CreateElement("RahalRec");
        rahalRecElement.InnerText = estadoPartida.rahalReclutado.ToString();
        xmlElement.AppendChild(rahalRecElement);
        XmlElement schneiderRecElement = xmlDocument.CreateElement("SchneiderRec");
        schneiderRecElement.InnerText = estadoPartida.schneiderReclutado.ToString();
        xmlElement.AppendChild(schneiderRecElement);
        XmlElement endingSecElement = xmlDocument.CreateElement("EndingSec");
        endingSecElement.InnerText = estadoPartida.endingSecretoDesbloqueado.ToString();
        xmlElement.AppendChild(endingSecElement);
        XmlElement trueAlexElement = xmlDocument.CreateElement("TrueAlex");
        trueAlexElement.InnerText = estadoPartida.desbloqueadoTrueAlexander.ToString();
        xmlElement.AppendChild(trueAlexElement);
        XmlElement subioRahalElement = xmlDocument.CreateElement("SubioRahal");
        subioRahalElement.InnerText = estadoPartida.rahalAumentoNivel.ToString();
        xmlElement.AppendChild(subioRahalElement);
        XmlElement personajesElement = xmlDocument.CreateElement("Personajes");
        xmlElement.AppendChild(personajesElement);
        // One Personaje element per key in the game state's character table, each with level,
        // experience, equipment levels and base and upgrade values of six stats as attributes.
        System.Collections.IEnumerator enumPersonajes = UnityRuntimeServices.GetEnumerator((object)estadoPartida.personajesDisponibles.Keys);
        while (enumPersonajes.MoveNext())
        {
            object clave = enumPersonajes.Current;
            if (!(clave is string)) clave = Boo.Lang.Runtime.RuntimeServices.Coerce(clave, typeof(string));
            string nombre = (string)clave;
            // Value looked up by name and coerced to EstadoPJ before its fields are read.
            object valor = estadoPartida.personajesDisponibles[nombre];
            if (!(valor is EstadoPJ)) valor = Boo.Lang.Runtime.RuntimeServices.Coerce(valor, typeof(EstadoPJ));
            EstadoPJ estadoPJ = (EstadoPJ)valor;
            UnityRuntimeServices.Update(enumPersonajes, (object)nombre);
            XmlElement personajeElement = xmlDocument.CreateElement("Personaje");
            personajeElement.SetAttribute("Nombre", nombre);
            UnityRuntimeServices.Update(enumPersonajes, (object)nombre);
            personajeElement.SetAttribute("Nivel", estadoPJ.nivel.ToString());
            personajeElement.SetAttribute("Experiencia", estadoPJ.experiencia.ToString());
            personajeElement.SetAttribute("NivelArma", estadoPJ.nivelArma.ToString());
            personajeElement.SetAttribute("NivelArmadura", estadoPJ.nivelArmadura.ToString());
            personajeElement.SetAttribute("VitalidadB", estadoPJ.vitalidadBase.ToString());
            personajeElement.SetAttribute("MaestriaB", estadoPJ.maestriaCombateBase.ToString());
            personajeElement.SetAttribute("DestrezaB", estadoPJ.destrezaBase.ToString());
            personajeElement.SetAttribute("ResistenciaB", estadoPJ.resistenciaBase.ToString());
            personajeElement.SetAttribute("VelocidadB", estadoPJ.velocidadBase.ToString());
            personajeElement.SetAttribute("ParangonB", estadoPJ.parangonBase.ToString());
            personajeElement.SetAttribute("VitalidadM", estadoPJ.vitalidadMejora.ToString());
            personajeElement.SetAttribute("MaestriaM", estadoPJ.maestriaCombateMejora.ToString());
            personajeElement.SetAttribute("DestrezaM", estadoPJ.destrezaMejora.ToString());
            personajeElement.SetAttribute("ResistenciaM", estadoPJ.resistenciaMejora.ToString());
            personajeElement.SetAttribute("VelocidadM", estadoPJ.velocidadMejora.ToString());
            personajeElement.SetAttribute("ParangonM", estadoPJ.parangonMejora.ToString());
            // PrependChild puts each new element first, so the file lists characters in reverse
            // enumeration order.
            personajesElement.PrependChild(personajeElement);
        }
        XmlElement personajesSelElement = xmlDocument.CreateElement("PersonajesSel");
        xmlElement.AppendChild(personajesSelElement);
        // One PersonajeSel element per entry in the choice table, with the choice state stored as
        // text.
        System.Collections.IEnumerator enumEleccion = UnityRuntimeServices.GetEnumerator((object)estadoEleccionPJs.Keys);
        while (enumEleccion.MoveNext())
        {
            object clave = enumEleccion.Current;
            if (!(clave is string)) clave = Boo.Lang.Runtime.RuntimeServices.Coerce(clave, typeof(string));
            string nombre = (string)clave;
            XmlElement personajeSelElement = xmlDocument.CreateElement("PersonajeSel");
            personajeSelElement.SetAttribute("Nombre", nombre);
            UnityRuntimeServices.Update(enumEleccion, (object)nombre);
            personajeSelElement.SetAttribute("Estado", estadoEleccionPJs[nombre].ToString());
            UnityRuntimeServices.Update(enumEleccion, (object)nombre);
            personajesSelElement.PrependChild(personajeSelElement);
        }
        // Path is persistentDataPath plus "/saved", the slot and ".xml", e.g. slot 2 gives
        // ".../saved2.xml". XmlDocument.Save overwrites an existing file at that path.
        string filePath = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Application.persistentDataPath, "/saved"), (object)slot), ".xml");
        xmlDocument.Save(filePath);
        Debug.Log((object)Boo.Lang.Runtime.RuntimeServices.op_Addition("filePath!", filePath));
        Debug.Log((object)"Guardado!");
    }

    /// <summary>
    /// Creates a PersonajesSeleccionados object kept alive across scene loads and adds to it the
    /// names whose choice state is SELECCIONADO. Names in any other state are skipped.
    /// </summary>
    public virtual void CrearPersonajesSeleccionados()
    {
        Debug.Log((object)"CrearPersonajesSeleccionados");
        GameObject personajesSeleccionadosGO = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOOtros/PersonajesSeleccionados")));
        PersonajesSeleccionados personajesSeleccionados = (PersonajesSeleccionados)personajesSeleccionadosGO.GetComponent("PersonajesSeleccionados");
        UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)personajesSeleccionadosGO);
        System.Collections.IEnumerator enumEleccion = UnityRuntimeServices.GetEnumerator((object)estadoEleccionPJs.Keys);
        while (enumEleccion.MoveNext())
        {
            object clave = enumEleccion.Current;
            if (!(clave is string)) clave = Boo.Lang.Runtime.RuntimeServices.Coerce(clave, typeof(string));
            string nombre = (string)clave;
            // Unboxing cast, so every value in the choice table must be an
            // EEstadoEleccionPersonaje.
            EEstadoEleccionPersonaje estadoEleccion = (EEstadoEleccionPersonaje)estadoEleccionPJs[nombre];
            UnityRuntimeServices.Update(enumEleccion, (object)nombre);
            if (estadoEleccion == EEstadoEleccionPersonaje.SELECCIONADO)
            {
                personajesSeleccionados.AgregarPersonajeDisponible(nombre);
                UnityRuntimeServices.Update(enumEleccion, (object)nombre);
            }
        }
    }

    /// <summary>
    /// Coerces each roster entry to PJ and passes it to estadoPartida.AddPersonaje; both saving and
    /// continuing call this first so the game state matches the roster edited here.
    /// </summary>
    private void ActualizarEstadoPartida()
    {
        System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object)personajes);
        while (enumerator.MoveNext())
        {
            object elemento = enumerator.Current;
            if (!(elemento is PJ)) elemento = Boo.Lang.Runtime.RuntimeServices.Coerce(elemento, typeof(PJ));
            PJ pj = (PJ)elemento;
            estadoPartida.AddPersonaje(pj);
            UnityRuntimeServices.Update(enumerator, (object)pj);
        }
    }
}
