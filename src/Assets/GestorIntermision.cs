using Boo.Lang;
using System;
using System.Collections;
using System.Xml;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GestorIntermision : MonoBehaviour, IPantallaAtributosDelegate, IPantallaBaseDelegate, IPantallaEscuadra, IPantallaForja, IPantallaHabilidadesDelegate, IPantallaMision, IPantallaRetratosDelegate, IMenuAyuda, IGuardar, IMenuConfiguracion, IMenuOpciones
{
    private int mision;

    private UnityScript.Lang.Array personajes; // Type: Personaje[]

    private Hashtable estadoEleccionPJs;

    private int numPersActual;

    private Personaje persActual;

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

    private GameObject _menuOpciones;

    private MenuOpciones _menuOpcionesScript;

    private GameObject _menuCargarGuardar;

    private MenuCargarGuardar _menuCargarGuardarScript;

    private GameObject _menuAyuda;

    private MenuAyuda _menuAyudaScript;

    private GameObject _menuConfiguracion;

    private MenuConfiguracion _menuConfiguracionScript;

    private GameObject fondoOscurecidoGO;

    private GameObject pantallaTutorial;

    private GameObject pantallaVotacion;

    public virtual void Start()
    {
        mision = Managers.Loader().NumeroIntermision();
        mapaDataGO = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("GameObjects/GODatosMapas/Mapa", (object)mision))));
        scriptDatosEsc = (DataMapa)mapaDataGO.GetComponent("DataMapa");
        GameObject a = GameObject.Find("EstadoPartida");
        if ((UnityEngine.Object)a == (UnityEngine.Object)null) a = GameObject.Find("EstadoPartida(Clone)");
        estadoPartida = (EstadoPartida)a.GetComponent("EstadoPartida");
        personajes = EscuadronHelper.LoadPersonajes(scriptDatosEsc, estadoPartida, mision);
        estadoEleccionPJs = EscuadronHelper.LoadEstadoEleccionPJs(scriptDatosEsc, estadoPartida);
        {
            object b = personajes[numPersActual];
            if (!(b is Personaje)) b = Boo.Lang.Runtime.RuntimeServices.Coerce(b, typeof(Personaje));
            persActual = (Personaje)b;
        }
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

    private void DeactivatePantallas()
    {
        pantallaRetratos.enabled = false;
        pantallaAtributos.enabled = false;
        pantallaHabilidades.enabled = false;
        pantallaForja.enabled = false;
        pantallaEscuadra.enabled = false;
        pantallaMision.enabled = false;
    }

    private void RefreshAll()
    {
        pantallaRetratos.Refresh();
        pantallaAtributos.Refresh();
        pantallaHabilidades.Refresh();
        pantallaForja.Refresh();
        pantallaEscuadra.Refresh();
        pantallaMision.Refresh();
    }

    private System.Collections.IEnumerator Tutorial()
    {
        PantallaTutorial scriptTutorial = (PantallaTutorial)pantallaTutorial.GetComponent("PantallaTutorial");
        scriptTutorial.enabled = true;
        while (!scriptTutorial.haTerminado)
            yield return null;
        scriptTutorial.enabled = false;
        Atributos();
    }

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

    public virtual bool IsMenuEstadisticas()
    {
        return false;
    }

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

    public virtual void Mision()
    {
        DeactivatePantallas();
        pantallaMision.enabled = true;
        RefreshAll();
    }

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
        _menuOpcionesScript.puedeCargar = _menuCargarGuardarScript.PuedeCargar();
        _menuOpcionesScript.enabled = true;
        fondoOscurecidoGO = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOOtros/FondoOscurecido")));
        FondoOscurecido fondoOscurecidoScript = (FondoOscurecido)fondoOscurecidoGO.GetComponent("FondoOscurecido");
        fondoOscurecidoScript.depth = 1;
    }

    public virtual void Estados()
    {
    }

    public virtual void Salir()
    {
    }

    public virtual int GetTotalPersonajesDisponibles()
    {
        return scriptDatosEsc.totalPersonajes;
    }

    public virtual Hashtable GetEstadosEleccion()
    {
        return estadoEleccionPJs;
    }

    public virtual void SetPersonaje(string nombrePrefab)
    {
        for (int i = 0; i < ((System.Collections.ICollection)personajes).Count; i++)
        {
            object a = personajes[i];
            if (!(a is PJ)) a = Boo.Lang.Runtime.RuntimeServices.Coerce(a, typeof(PJ));
            PJ pj = (PJ)a;
            if (pj.nombrePrefab == nombrePrefab) numPersActual = i;
        }
        {
            object b = personajes[numPersActual];
            if (!(b is Personaje)) b = Boo.Lang.Runtime.RuntimeServices.Coerce(b, typeof(Personaje));
            persActual = (Personaje)b;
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

    public virtual void SetPersonajeAnterior()
    {
        numPersActual--;
        if (numPersActual < 0) numPersActual = ((System.Collections.ICollection)personajes).Count - 1;
        {
            object a = personajes[numPersActual];
            if (!(a is Personaje)) a = Boo.Lang.Runtime.RuntimeServices.Coerce(a, typeof(Personaje));
            persActual = (Personaje)a;
        }
        RefreshAll();
    }

    public virtual void SetPersonajeSiguiente()
    {
        numPersActual++;
        if (numPersActual >= ((System.Collections.ICollection)personajes).Count) numPersActual = 0;
        {
            object a = personajes[numPersActual];
            if (!(a is Personaje)) a = Boo.Lang.Runtime.RuntimeServices.Coerce(a, typeof(Personaje));
            persActual = (Personaje)a;
        }
        RefreshAll();
    }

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

    public virtual void OpcionesConfiguracion()
    {
        _menuOpcionesScript.enabled = false;
        _menuConfiguracionScript.enabled = true;
    }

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

    private void GuardarMethod(int slot)
    {
        ActualizarEstadoPartida();
        XmlDocument xmlDocument = new XmlDocument();
        XmlDeclaration newChild = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
        xmlDocument.InsertBefore(newChild, xmlDocument.DocumentElement);
        XmlElement xmlElement = xmlDocument.CreateElement("Intermision");
        xmlDocument.AppendChild(xmlElement);
        XmlElement xmlElement2 = xmlDocument.CreateElement("Difficulty");
        xmlElement2.InnerText = Managers.Loader().IsHardDifficult().ToString();
        xmlElement.AppendChild(xmlElement2);
        XmlElement xmlElement3 = xmlDocument.CreateElement("Mision");
        xmlElement3.InnerText = mision.ToString();
        xmlElement.AppendChild(xmlElement3);
        XmlElement xmlElement4 = xmlDocument.CreateElement("Tiempo");
        xmlElement4.InnerText = Managers.Game().GetTiempoJuego().ToString();
        xmlElement.AppendChild(xmlElement4);
        XmlElement xmlElement5 = xmlDocument.CreateElement("Forja");
        xmlElement5.InnerText = estadoPartida.puntosForja.ToString();
        xmlElement.AppendChild(xmlElement5);
        XmlElement xmlElement6 = xmlDocument.CreateElement("RahalRec");
        xmlElement6.InnerText = estadoPartida.rahalReclutado.ToString();
        xmlElement.AppendChild(xmlElement6);
        XmlElement xmlElement7 = xmlDocument.CreateElement("SchneiderRec");
        xmlElement7.InnerText = estadoPartida.schneiderReclutado.ToString();
        xmlElement.AppendChild(xmlElement7);
        XmlElement xmlElement8 = xmlDocument.CreateElement("EndingSec");
        xmlElement8.InnerText = estadoPartida.endingSecretoDesbloqueado.ToString();
        xmlElement.AppendChild(xmlElement8);
        XmlElement xmlElement9 = xmlDocument.CreateElement("TrueAlex");
        xmlElement9.InnerText = estadoPartida.desbloqueadoTrueAlexander.ToString();
        xmlElement.AppendChild(xmlElement9);
        XmlElement xmlElement10 = xmlDocument.CreateElement("SubioRahal");
        xmlElement10.InnerText = estadoPartida.rahalAumentoNivel.ToString();
        xmlElement.AppendChild(xmlElement10);
        XmlElement xmlElement11 = xmlDocument.CreateElement("Personajes");
        xmlElement.AppendChild(xmlElement11);
        System.Collections.IEnumerator enumPersonajes = UnityRuntimeServices.GetEnumerator((object)estadoPartida.personajesDisponibles.Keys);
        while (enumPersonajes.MoveNext())
        {
            object a = enumPersonajes.Current;
            if (!(a is string)) a = Boo.Lang.Runtime.RuntimeServices.Coerce(a, typeof(string));
            string text = (string)a;
            object b = estadoPartida.personajesDisponibles[text];
            if (!(b is EstadoPJ)) b = Boo.Lang.Runtime.RuntimeServices.Coerce(b, typeof(EstadoPJ));
            EstadoPJ estadoPJ = (EstadoPJ)b;
            UnityRuntimeServices.Update(enumPersonajes, (object)text);
            XmlElement xmlElement12 = xmlDocument.CreateElement("Personaje");
            xmlElement12.SetAttribute("Nombre", text);
            UnityRuntimeServices.Update(enumPersonajes, (object)text);
            xmlElement12.SetAttribute("Nivel", estadoPJ.nivel.ToString());
            xmlElement12.SetAttribute("Experiencia", estadoPJ.experiencia.ToString());
            xmlElement12.SetAttribute("NivelArma", estadoPJ.nivelArma.ToString());
            xmlElement12.SetAttribute("NivelArmadura", estadoPJ.nivelArmadura.ToString());
            xmlElement12.SetAttribute("VitalidadB", estadoPJ.vitalidadBase.ToString());
            xmlElement12.SetAttribute("MaestriaB", estadoPJ.maestriaCombateBase.ToString());
            xmlElement12.SetAttribute("DestrezaB", estadoPJ.destrezaBase.ToString());
            xmlElement12.SetAttribute("ResistenciaB", estadoPJ.resistenciaBase.ToString());
            xmlElement12.SetAttribute("VelocidadB", estadoPJ.velocidadBase.ToString());
            xmlElement12.SetAttribute("ParangonB", estadoPJ.parangonBase.ToString());
            xmlElement12.SetAttribute("VitalidadM", estadoPJ.vitalidadMejora.ToString());
            xmlElement12.SetAttribute("MaestriaM", estadoPJ.maestriaCombateMejora.ToString());
            xmlElement12.SetAttribute("DestrezaM", estadoPJ.destrezaMejora.ToString());
            xmlElement12.SetAttribute("ResistenciaM", estadoPJ.resistenciaMejora.ToString());
            xmlElement12.SetAttribute("VelocidadM", estadoPJ.velocidadMejora.ToString());
            xmlElement12.SetAttribute("ParangonM", estadoPJ.parangonMejora.ToString());
            xmlElement11.PrependChild(xmlElement12);
        }
        XmlElement xmlElement13 = xmlDocument.CreateElement("PersonajesSel");
        xmlElement.AppendChild(xmlElement13);
        System.Collections.IEnumerator enumEleccion = UnityRuntimeServices.GetEnumerator((object)estadoEleccionPJs.Keys);
        while (enumEleccion.MoveNext())
        {
            object a = enumEleccion.Current;
            if (!(a is string)) a = Boo.Lang.Runtime.RuntimeServices.Coerce(a, typeof(string));
            string text2 = (string)a;
            XmlElement xmlElement14 = xmlDocument.CreateElement("PersonajeSel");
            xmlElement14.SetAttribute("Nombre", text2);
            UnityRuntimeServices.Update(enumEleccion, (object)text2);
            xmlElement14.SetAttribute("Estado", estadoEleccionPJs[text2].ToString());
            UnityRuntimeServices.Update(enumEleccion, (object)text2);
            xmlElement13.PrependChild(xmlElement14);
        }
        string text3 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Application.persistentDataPath, "/saved"), (object)slot), ".xml");
        xmlDocument.Save(text3);
        Debug.Log((object)Boo.Lang.Runtime.RuntimeServices.op_Addition("filePath!", text3));
        Debug.Log((object)"Guardado!");
    }

    public virtual void CrearPersonajesSeleccionados()
    {
        Debug.Log((object)"CrearPersonajesSeleccionados");
        GameObject gameObject = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOOtros/PersonajesSeleccionados")));
        PersonajesSeleccionados personajesSeleccionados = (PersonajesSeleccionados)gameObject.GetComponent("PersonajesSeleccionados");
        UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)gameObject);
        System.Collections.IEnumerator enumEleccion = UnityRuntimeServices.GetEnumerator((object)estadoEleccionPJs.Keys);
        while (enumEleccion.MoveNext())
        {
            object a = enumEleccion.Current;
            if (!(a is string)) a = Boo.Lang.Runtime.RuntimeServices.Coerce(a, typeof(string));
            string text = (string)a;
            EEstadoEleccionPersonaje eEstadoEleccionPersonaje = (EEstadoEleccionPersonaje)estadoEleccionPJs[text];
            UnityRuntimeServices.Update(enumEleccion, (object)text);
            if (eEstadoEleccionPersonaje == EEstadoEleccionPersonaje.SELECCIONADO)
            {
                personajesSeleccionados.AgregarPersonajeDisponible(text);
                UnityRuntimeServices.Update(enumEleccion, (object)text);
            }
        }
    }

    private void ActualizarEstadoPartida()
    {
        System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object)personajes);
        while (enumerator.MoveNext())
        {
            object a = enumerator.Current;
            if (!(a is PJ)) a = Boo.Lang.Runtime.RuntimeServices.Coerce(a, typeof(PJ));
            PJ pJ = (PJ)a;
            estadoPartida.AddPersonaje(pJ);
            UnityRuntimeServices.Update(enumerator, (object)pJ);
        }
    }
}
