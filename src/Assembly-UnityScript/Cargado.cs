/*
 * Reads up to three XML save slots from the persistent data folder, keeps a small summary of each
 * slot, and rebuilds the game state when a slot is loaded. Awake sizes the five parallel summary
 * arrays and calls ActualizarDatos, which fills them by opening each slot file. Cargar then uses
 * the cached zone to choose CargarMapa or CargarIntermision. Both load paths first call
 * CargarEstadoPartida to replace the EstadoPartida object and push difficulty and play time to the
 * managers. They then build a GuardadoTemp object that survives scene changes and hand control to
 * the loader. Slot files are named persistentDataPath + "/saved" + index + ".xml", so slots 0 to 2
 * map to saved0.xml to saved2.xml.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class Cargado : MonoBehaviour
{
    /// <summary>
    /// Parallel arrays indexed by slot 0..2, sized in Awake. The other four arrays hold meaningful
    /// data only where haySlot is true. When a file is missing, ActualizarDatos clears haySlot but
    /// leaves that slot's other entries as they were.
    /// </summary>
    public bool[] haySlot;
    public int[] numeroMapa;
    public EZonaCargado[] zonaCargado;
    public float[] time;
    public bool[] isHardDifficulty;
    /// <summary>
    /// Builds a display label from the cached zone without touching the file. It returns null for
    /// any zone value other than the two checked. A slot outside 0..2 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public virtual string getStringZonaCargado(int slot)
    {
        string str = null;
        EZonaCargado cargado = zonaCargado[slot];
        if (cargado == EZonaCargado.INTERMISION)
        {
            str = "Intermision";
        }
        else if (cargado == EZonaCargado.MAPA)
        {
            str = "Mapa";
        }
        return str;
    }

    /// <summary>
    /// The arrays are created before the refresh because ActualizarDatos writes into them by index.
    /// Their length of 3 must match the loop bound in ActualizarDatos.
    /// </summary>
    public virtual void Awake()
    {
        haySlot = new bool[3];
        numeroMapa = new int[3];
        zonaCargado = new EZonaCargado[3];
        time = new float[3];
        isHardDifficulty = new bool[3];
        ActualizarDatos();
    }

    /// <summary>
    /// Re-scans all three slot files and can be called again after saving to refresh the summary. A
    /// missing file only sets haySlot to false. An existing file without a Mision or Tiempo element
    /// has no item at index 0, so reading InnerText throws and the remaining slots are not
    /// refreshed.
    /// </summary>
    public virtual void ActualizarDatos()
    {
        for (int i = 0; i < 3; i++)
        {
            // Concatenates the folder, "/saved", the slot number and ".xml"; for i = 1 this gives
            // persistentDataPath + "/saved1.xml".
            string path = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "/saved"), i), ".xml");
            if (System.IO.File.Exists(path))
            {
                haySlot[i] = true;
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                // With no resolver, the document loads without fetching external resources such as
                // DTDs or entities that the file references.
                document.XmlResolver = null;
                document.Load(path);
                // Only the root element name decides the zone: a root named "Mapa" means MAPA, and
                // any other root is treated as INTERMISION.
                if (document.DocumentElement.Name == "Mapa")
                {
                    zonaCargado[i] = EZonaCargado.MAPA;
                }
                else
                {
                    zonaCargado[i] = EZonaCargado.INTERMISION;
                }
                System.Xml.XmlNodeList elementsByTagName = document.GetElementsByTagName("Mision");
                // Mision holds the map number in a map save, later passed to LoadMap, and the
                // progress value in an intermission save, later passed to LoadIntermision.
                numeroMapa[i] = UnityBuiltins.parseInt(elementsByTagName[0].InnerText);
                System.Xml.XmlNodeList tiempoList = document.GetElementsByTagName("Tiempo");
                time[i] = UnityBuiltins.parseFloat(tiempoList[0].InnerText);
                System.Xml.XmlNodeList dificultadList = document.GetElementsByTagName("Difficulty");
                // Difficulty is optional in the file. GetElementsByTagName returns an empty list
                // when the element is absent, so the Count check selects false. bool.Parse accepts
                // "True" or "false" in any case and throws FormatException on other text.
                if (!(RuntimeServices.EqualityOperator(dificultadList, null) || (dificultadList.Count <= 0)))
                {
                    isHardDifficulty[i] = bool.Parse(dificultadList[0].InnerText);
                }
                else
                {
                    isHardDifficulty[i] = false;
                }
            }
            else
            {
                haySlot[i] = false;
            }
        }
    }

    /// <summary>
    /// Does nothing for an empty slot. It trusts the zone cached by the last ActualizarDatos call
    /// rather than rereading the root element, so the summary should be refreshed after the files
    /// change.
    /// </summary>
    public virtual void Cargar(int slot)
    {
        if (haySlot[slot])
        {
            if (zonaCargado[slot] == EZonaCargado.MAPA)
            {
                CargarMapa(slot);
            }
            else
            {
                CargarIntermision(slot);
            }
        }
    }

    /// <summary>
    /// Restores a saved battle. It loads the file, rebuilds the shared state, and creates a
    /// persistent GuardadoTemp. It then instantiates one persistent data object per PJ and PNJ
    /// element, lets the matching map class preload its own element, and finally asks the loader to
    /// switch to the map.
    /// </summary>
    public virtual void CargarMapa(int slot)
    {
        // Existence is checked again here because the file may have been removed since the summary
        // was built. A missing file makes the whole call a silent no-op.
        string path = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "/saved"), slot), ".xml");
        if (System.IO.File.Exists(path))
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(path);
            // Runs first, so difficulty, play time and the EstadoPartida object are already in
            // place before the map-specific objects are built.
            CargarEstadoPartida(xmlDoc);
            System.Xml.XmlNodeList misionList = xmlDoc.GetElementsByTagName("Mision");
            int numMapa = UnityBuiltins.parseInt(misionList[0].InnerText);
            // GuardadoTemp is marked DontDestroyOnLoad so it still exists after LoadMap changes
            // scene. It carries the challenge flag, the current turn, the character prefab names
            // and whatever Precargar writes into it.
            GameObject guardadoTempGO = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOOtros/GuardadoTemp"));
            GuardadoTemp temp = (GuardadoTemp) guardadoTempGO.GetComponent("GuardadoTemp");
            UnityEngine.Object.DontDestroyOnLoad(guardadoTempGO);
            System.Xml.XmlNodeList desafioList = xmlDoc.GetElementsByTagName("Desafio");
            temp.desafioCompletado = bool.Parse(desafioList[0].InnerText);
            System.Xml.XmlNodeList turnoList = xmlDoc.GetElementsByTagName("Turno");
            temp.turnoActual = UnityBuiltins.parseInt(turnoList[0].InnerText);
            // Collects prefab names in file order, all PJ entries first and then all PNJ entries.
            // For example, two PJ and one PNJ give personajes = [pj0, pj1, pnj0].
            UnityScript.Lang.Array nombresPrefabs = new UnityScript.Lang.Array();
            System.Xml.XmlNodeList pjList = xmlDoc.GetElementsByTagName("PJ");
            for (int i = 0; i < pjList.Count; i++)
            {
                System.Xml.XmlElement pjElement = (System.Xml.XmlElement) pjList[i];
                if (!RuntimeServices.EqualityOperator(pjElement, null))
                {
                    string nombrePrefab = pjElement.GetAttribute("NombrePrefab");
                    nombresPrefabs.Push(nombrePrefab);
                    // The prefab comes from Resources at "GameObjects/GODatosPersonajes/PJ/" +
                    // NombrePrefab. A name with no matching resource makes Resources.Load return
                    // null, and instantiating it fails.
                    GameObject datosGO = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(RuntimeServices.op_Addition("GameObjects/GODatosPersonajes/PJ/", nombrePrefab)));
                    DatosPersonaje datosPJ = (DatosPersonaje) datosGO.GetComponent("DatosPersonaje");
                    datosPJ.tipoCasilla = ETipoCasilla.PJ;
                    // All stat attributes are read straight from the element. For the bool and
                    // enum fields below, a missing or misspelled attribute makes bool.Parse or
                    // Enum.Parse throw, which aborts the load partway through.
                    datosPJ.nivel = UnityBuiltins.parseInt(pjElement.GetAttribute("Nivel"));
                    datosPJ.experiencia = UnityBuiltins.parseInt(pjElement.GetAttribute("Experiencia"));
                    datosPJ.vitalidadActual = UnityBuiltins.parseInt(pjElement.GetAttribute("VitalidadActual"));
                    datosPJ.vitalidadBase = UnityBuiltins.parseInt(pjElement.GetAttribute("VitalidadBase"));
                    datosPJ.maestriaCombateBase = UnityBuiltins.parseInt(pjElement.GetAttribute("MaestriaBase"));
                    datosPJ.destrezaBase = UnityBuiltins.parseInt(pjElement.GetAttribute("DestrezaBase"));
                    datosPJ.resistenciaBase = UnityBuiltins.parseInt(pjElement.GetAttribute("ResistenciaBase"));
                    datosPJ.velocidadBase = UnityBuiltins.parseInt(pjElement.GetAttribute("VelocidadBase"));
                    datosPJ.parangonBase = UnityBuiltins.parseInt(pjElement.GetAttribute("ParangonBase"));
                    datosPJ.vitalidadMejora = UnityBuiltins.parseInt(pjElement.GetAttribute("VitalidadMejora"));
                    datosPJ.maestriaCombateMejora = UnityBuiltins.parseInt(pjElement.GetAttribute("MaestriaMejora"));
                    datosPJ.destrezaMejora = UnityBuiltins.parseInt(pjElement.GetAttribute("DestrezaMejora"));
                    datosPJ.resistenciaMejora = UnityBuiltins.parseInt(pjElement.GetAttribute("ResistenciaMejora"));
                    datosPJ.velocidadMejora = UnityBuiltins.parseInt(pjElement.GetAttribute("VelocidadMejora"));
                    datosPJ.parangonMejora = UnityBuiltins.parseInt(pjElement.GetAttribute("ParangonMejora"));
                    datosPJ.nivelArma = UnityBuiltins.parseInt(pjElement.GetAttribute("NArma"));
                    datosPJ.nivelArmadura = UnityBuiltins.parseInt(pjElement.GetAttribute("NArmadura"));
                    datosPJ.posicionX = UnityBuiltins.parseInt(pjElement.GetAttribute("PosicionX"));
                    datosPJ.posicionY = UnityBuiltins.parseInt(pjElement.GetAttribute("PosicionY"));
                    datosPJ.tipoDefensa = (ETipoDefensa) Enum.Parse(typeof(ETipoDefensa), pjElement.GetAttribute("TipoDefensa"));
                    datosPJ.aMovido = bool.Parse(pjElement.GetAttribute("AMovido"));
                    datosPJ.orientacion = UnityBuiltins.parseInt(pjElement.GetAttribute("Orientacion"));
                    datosPJ.premonicionActivo = bool.Parse(pjElement.GetAttribute("PremonicionActivo"));
                    datosPJ.casillaOrigenX = UnityBuiltins.parseInt(pjElement.GetAttribute("CasillaOriX"));
                    datosPJ.casillaOrigenY = UnityBuiltins.parseInt(pjElement.GetAttribute("CasillaOriY"));
                    datosPJ.donAnimaDisponible = bool.Parse(pjElement.GetAttribute("AnimaDisponible"));
                    // Conditions are stored as indexed attributes. NumCondiciones = 2 reads
                    // Condicion0, DuracionCon0, Condicion1 and DuracionCon1. Both arrays are
                    // filled in the same loop, so condicionesTurnos[i] is the duration of
                    // condiciones[i]. A count of zero or less leaves both arrays empty.
                    int numCondiciones = UnityBuiltins.parseInt(pjElement.GetAttribute("NumCondiciones"));
                    UnityScript.Lang.Array condiciones = new UnityScript.Lang.Array();
                    UnityScript.Lang.Array turnosCondiciones = new UnityScript.Lang.Array();
                    for (int j = 0; j < numCondiciones; j++)
                    {
                        condiciones.Push(Enum.Parse(typeof(E_CONDICION), pjElement.GetAttribute(RuntimeServices.op_Addition("Condicion", j))));
                        turnosCondiciones.Push(UnityBuiltins.parseInt(pjElement.GetAttribute(RuntimeServices.op_Addition("DuracionCon", j))));
                    }
                    datosPJ.condiciones = condiciones;
                    datosPJ.condicionesTurnos = turnosCondiciones;
                    // Keeps the character data object alive across the scene switch that LoadMap
                    // triggers at the end of this method.
                    UnityEngine.Object.DontDestroyOnLoad(datosGO);
                }
            }
            // PNJ entries are handled like PJ entries with three differences: they use the PNJ
            // resource folder and tipoCasilla PNJ, and they read AI fields in place of
            // AnimaDisponible.
            System.Xml.XmlNodeList pnjList = xmlDoc.GetElementsByTagName("PNJ");
            for (int k = 0; k < pnjList.Count; k++)
            {
                System.Xml.XmlElement pnjElement = (System.Xml.XmlElement) pnjList[k];
                if (!RuntimeServices.EqualityOperator(pnjElement, null))
                {
                    string nombrePrefab = pnjElement.GetAttribute("NombrePrefab");
                    nombresPrefabs.Push(nombrePrefab);
                    GameObject datosGO = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(RuntimeServices.op_Addition("GameObjects/GODatosPersonajes/PNJ/", nombrePrefab)));
                    DatosPersonaje datosPNJ = (DatosPersonaje) datosGO.GetComponent("DatosPersonaje");
                    datosPNJ.tipoCasilla = ETipoCasilla.PNJ;
                    datosPNJ.nivel = UnityBuiltins.parseInt(pnjElement.GetAttribute("Nivel"));
                    datosPNJ.experiencia = UnityBuiltins.parseInt(pnjElement.GetAttribute("Experiencia"));
                    datosPNJ.vitalidadActual = UnityBuiltins.parseInt(pnjElement.GetAttribute("VitalidadActual"));
                    datosPNJ.vitalidadBase = UnityBuiltins.parseInt(pnjElement.GetAttribute("VitalidadBase"));
                    datosPNJ.maestriaCombateBase = UnityBuiltins.parseInt(pnjElement.GetAttribute("MaestriaBase"));
                    datosPNJ.destrezaBase = UnityBuiltins.parseInt(pnjElement.GetAttribute("DestrezaBase"));
                    datosPNJ.resistenciaBase = UnityBuiltins.parseInt(pnjElement.GetAttribute("ResistenciaBase"));
                    datosPNJ.velocidadBase = UnityBuiltins.parseInt(pnjElement.GetAttribute("VelocidadBase"));
                    datosPNJ.parangonBase = UnityBuiltins.parseInt(pnjElement.GetAttribute("ParangonBase"));
                    datosPNJ.vitalidadMejora = UnityBuiltins.parseInt(pnjElement.GetAttribute("VitalidadMejora"));
                    datosPNJ.maestriaCombateMejora = UnityBuiltins.parseInt(pnjElement.GetAttribute("MaestriaMejora"));
                    datosPNJ.destrezaMejora = UnityBuiltins.parseInt(pnjElement.GetAttribute("DestrezaMejora"));
                    datosPNJ.resistenciaMejora = UnityBuiltins.parseInt(pnjElement.GetAttribute("ResistenciaMejora"));
                    datosPNJ.velocidadMejora = UnityBuiltins.parseInt(pnjElement.GetAttribute("VelocidadMejora"));
                    datosPNJ.parangonMejora = UnityBuiltins.parseInt(pnjElement.GetAttribute("ParangonMejora"));
                    datosPNJ.nivelArma = UnityBuiltins.parseInt(pnjElement.GetAttribute("NArma"));
                    datosPNJ.nivelArmadura = UnityBuiltins.parseInt(pnjElement.GetAttribute("NArmadura"));
                    datosPNJ.posicionX = UnityBuiltins.parseInt(pnjElement.GetAttribute("PosicionX"));
                    datosPNJ.posicionY = UnityBuiltins.parseInt(pnjElement.GetAttribute("PosicionY"));
                    datosPNJ.tipoDefensa = (ETipoDefensa) Enum.Parse(typeof(ETipoDefensa), pnjElement.GetAttribute("TipoDefensa"));
                    datosPNJ.aMovido = bool.Parse(pnjElement.GetAttribute("AMovido"));
                    datosPNJ.orientacion = UnityBuiltins.parseInt(pnjElement.GetAttribute("Orientacion"));
                    datosPNJ.premonicionActivo = bool.Parse(pnjElement.GetAttribute("PremonicionActivo"));
                    // IABase and IASubtipo must match enum member names exactly, including case,
                    // because Enum.Parse is called without ignoreCase.
                    datosPNJ.iaBase = (EIABase) Enum.Parse(typeof(EIABase), pnjElement.GetAttribute("IABase"));
                    datosPNJ.iaSubtipo = (EIASubtipo) Enum.Parse(typeof(EIASubtipo), pnjElement.GetAttribute("IASubtipo"));
                    datosPNJ.iaCantidad1 = UnityBuiltins.parseInt(pnjElement.GetAttribute("IACantidad1"));
                    datosPNJ.iaCantidad2 = UnityBuiltins.parseInt(pnjElement.GetAttribute("IACantidad2"));
                    datosPNJ.casillaOrigenX = UnityBuiltins.parseInt(pnjElement.GetAttribute("CasillaOriX"));
                    datosPNJ.casillaOrigenY = UnityBuiltins.parseInt(pnjElement.GetAttribute("CasillaOriY"));
                    datosPNJ.iaPJEnArea = bool.Parse(pnjElement.GetAttribute("IAPJEnArea"));
                    int numCondiciones = UnityBuiltins.parseInt(pnjElement.GetAttribute("NumCondiciones"));
                    UnityScript.Lang.Array condiciones = new UnityScript.Lang.Array();
                    UnityScript.Lang.Array turnosCondiciones = new UnityScript.Lang.Array();
                    for (int m = 0; m < numCondiciones; m++)
                    {
                        condiciones.Push(Enum.Parse(typeof(E_CONDICION), pnjElement.GetAttribute(RuntimeServices.op_Addition("Condicion", m))));
                        turnosCondiciones.Push(UnityBuiltins.parseInt(pnjElement.GetAttribute(RuntimeServices.op_Addition("DuracionCon", m))));
                    }
                    datosPNJ.condiciones = condiciones;
                    datosPNJ.condicionesTurnos = turnosCondiciones;
                    UnityEngine.Object.DontDestroyOnLoad(datosGO);
                }
            }
            // Copies the dynamic Array into a typed string[], coercing each element, because
            // personajes is declared as string[].
            string[] strArray = new string[nombresPrefabs.length];
            for (int n = 0; n < nombresPrefabs.length; n++)
            {
                strArray[n] = (string) RuntimeServices.Coerce(nombresPrefabs[n], typeof(string));
            }
            temp.personajes = strArray;
            // Map-specific data sits under an element named "Mapa" plus the number; numMapa = 3
            // looks for the first "Mapa3" element. If none exists, data is null and that null is
            // what Precargar receives.
            System.Xml.XmlNodeList mapaList = xmlDoc.GetElementsByTagName(RuntimeServices.op_Addition("Mapa", numMapa));
            System.Xml.XmlElement data = (System.Xml.XmlElement) mapaList[0];
            // Each listed map number hands its element and the GuardadoTemp to that map's
            // Precargar. Numbers 69, 97, 98 and any value not listed skip preloading, but the map
            // is still loaded below.
            switch (numMapa)
            {
                case 0:
                    Mapa0.Precargar(data, temp);
                    break;

                case 1:
                    Mapa1.Precargar(data, temp);
                    break;

                case 2:
                    Mapa2.Precargar(data, temp);
                    break;

                case 3:
                    Mapa3.Precargar(data, temp);
                    break;

                case 4:
                    Mapa4.Precargar(data, temp);
                    break;

                case 5:
                    Mapa5.Precargar(data, temp);
                    break;

                case 6:
                    Mapa6.Precargar(data, temp);
                    break;

                case 7:
                    Mapa7.Precargar(data, temp);
                    break;

                case 8:
                    Mapa8.Precargar(data, temp);
                    break;

                case 9:
                    Mapa9.Precargar(data, temp);
                    break;

                case 10:
                    Mapa10.Precargar(data, temp);
                    break;

                case 11:
                    Mapa11.Precargar(data, temp);
                    break;

                case 12:
                    Mapa12.Precargar(data, temp);
                    break;

                case 13:
                    Mapa13.Precargar(data, temp);
                    break;

                case 14:
                    Mapa14.Precargar(data, temp);
                    break;

                case 15:
                    Mapa15.Precargar(data, temp);
                    break;

                case 69:
                case 98:
                case 97:
                    break;

                case 101:
                    Mapa101.Precargar(data, temp);
                    break;

                case 102:
                    Mapa102.Precargar(data, temp);
                    break;

                case 103:
                    Mapa103.Precargar(data, temp);
                    break;

                case 104:
                    Mapa104.Precargar(data, temp);
                    break;

                default:
                    break;
            }
            Debug.Log("Cargado!");
            // The scene load comes last, after every object the new scene reads from has been
            // created and marked persistent.
            Managers.Loader().LoadMap(numMapa);
        }
    }

    /// <summary>
    /// Restores a save taken between missions. It reads Mision as the progress value and rebuilds
    /// the shared state. It then records each PersonajeSel name with its Estado in GuardadoTemp
    /// before loading the intermission.
    /// </summary>
    public virtual void CargarIntermision(int slot)
    {
        string path = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "/saved"), slot), ".xml");
        if (System.IO.File.Exists(path))
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(path);
            System.Xml.XmlNodeList misionList = xmlDoc.GetElementsByTagName("Mision");
            int progreso = UnityBuiltins.parseInt(misionList[0].InnerText);
            CargarEstadoPartida(xmlDoc);
            GameObject guardadoTempGO = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOOtros/GuardadoTemp"));
            UnityEngine.Object.DontDestroyOnLoad(guardadoTempGO);
            // PersonajeSel elements are read twice on this path: CargarEstadoPartida uses only
            // their names, and the loop below also parses their Estado attribute.
            GuardadoTemp temp = (GuardadoTemp) guardadoTempGO.GetComponent("GuardadoTemp");
            System.Xml.XmlNodeList personajeSelList = xmlDoc.GetElementsByTagName("PersonajeSel");
            for (int i = 0; i < personajeSelList.Count; i++)
            {
                System.Xml.XmlElement element = (System.Xml.XmlElement) personajeSelList[i];
                if (!RuntimeServices.EqualityOperator(element, null))
                {
                    string key = element.GetAttribute("Nombre");
                    // Estado must be the exact name of an EEstadoEleccionPersonaje member or
                    // Enum.Parse throws before the entry is added. Nombre is used as the key.
                    EEstadoEleccionPersonaje value = (EEstadoEleccionPersonaje) Enum.Parse(typeof(EEstadoEleccionPersonaje), element.GetAttribute("Estado"));
                    temp.estadoEleccionPJs.Add(key, value);
                }
            }
            Debug.Log("Cargado!");
            // Receives the Mision value as progress, so the same number that selects a map in
            // CargarMapa selects an intermission stage here.
            Managers.Loader().LoadIntermision(progreso);
        }
    }

    /// <summary>
    /// Shared by both load paths. It replaces the current EstadoPartida with a fresh prefab
    /// instance and fills it from the document. It also sets difficulty on the loader and play time
    /// on the game manager, which are kept outside EstadoPartida.
    /// </summary>
    private void CargarEstadoPartida(System.Xml.XmlDocument xmlDoc)
    {
        // Looks up the plain name first, then the "(Clone)" name Unity gives instantiated copies.
        // Only the first object found is removed.
        GameObject estadoPartidaAnteriorGO = GameObject.Find("EstadoPartida");
        if (estadoPartidaAnteriorGO == null)
        {
            estadoPartidaAnteriorGO = GameObject.Find("EstadoPartida(Clone)");
        }
        if (estadoPartidaAnteriorGO != null)
        {
            // DestroyImmediate removes the old object at once rather than at the end of the frame.
            // Later lookups by either name therefore cannot return the old instance alongside the
            // new one.
            UnityEngine.Object.DestroyImmediate(estadoPartidaAnteriorGO);
        }
        GameObject estadoPartidaGO = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOOtros/EstadoPartida"));
        EstadoPartida estadoPartida = (EstadoPartida) estadoPartidaGO.GetComponent("EstadoPartida");
        System.Xml.XmlNodeList dificultadList = xmlDoc.GetElementsByTagName("Difficulty");
        if (!(RuntimeServices.EqualityOperator(dificultadList, null) || (dificultadList.Count <= 0)))
        {
            // Difficulty follows the same optional rule as in ActualizarDatos: absent means false,
            // and present text must parse as a bool.
            Managers.Loader().SetIsHardDifficult(bool.Parse(dificultadList[0].InnerText));
        }
        else
        {
            Managers.Loader().SetIsHardDifficult(false);
        }
        System.Xml.XmlNodeList tiempoList = xmlDoc.GetElementsByTagName("Tiempo");
        // Tiempo is required, and its float value replaces the game manager's play time.
        float tiempo = UnityBuiltins.parseFloat(tiempoList[0].InnerText);
        Managers.Game().SetTiempoJuego(tiempo);
        System.Xml.XmlNodeList forjaList = xmlDoc.GetElementsByTagName("Forja");
        // The Forja count and the five flags that follow are each required. Only the first element
        // with each tag is read, and a missing tag makes the InnerText access throw.
        estadoPartida.puntosForja = UnityBuiltins.parseInt(forjaList[0].InnerText);
        System.Xml.XmlNodeList rahalRecList = xmlDoc.GetElementsByTagName("RahalRec");
        estadoPartida.rahalReclutado = bool.Parse(rahalRecList[0].InnerText);
        System.Xml.XmlNodeList schneiderRecList = xmlDoc.GetElementsByTagName("SchneiderRec");
        estadoPartida.schneiderReclutado = bool.Parse(schneiderRecList[0].InnerText);
        System.Xml.XmlNodeList endingSecList = xmlDoc.GetElementsByTagName("EndingSec");
        estadoPartida.endingSecretoDesbloqueado = bool.Parse(endingSecList[0].InnerText);
        System.Xml.XmlNodeList trueAlexList = xmlDoc.GetElementsByTagName("TrueAlex");
        estadoPartida.desbloqueadoTrueAlexander = bool.Parse(trueAlexList[0].InnerText);
        System.Xml.XmlNodeList subioRahalList = xmlDoc.GetElementsByTagName("SubioRahal");
        estadoPartida.rahalAumentoNivel = bool.Parse(subioRahalList[0].InnerText);
        // GetElementsByTagName matches whole names, so "Personaje" does not also pick up
        // PersonajeM or PersonajeSel elements. Each Personaje becomes an EstadoPJ passed to
        // AddPersonaje, with the B and M suffixes marking base and upgrade stats.
        System.Xml.XmlNodeList personajeList = xmlDoc.GetElementsByTagName("Personaje");
        for (int i = 0; i < personajeList.Count; i++)
        {
            System.Xml.XmlElement element = (System.Xml.XmlElement) personajeList[i];
            if (!RuntimeServices.EqualityOperator(element, null))
            {
                string nombre = element.GetAttribute("Nombre");
                // Logs each character name as it is read, which shows the order in which entries
                // are added to EstadoPartida.
                UnityEngine.Debug.Log(nombre);
                EstadoPJ estado = new EstadoPJ();
                estado.nivel = UnityBuiltins.parseInt(element.GetAttribute("Nivel"));
                estado.experiencia = UnityBuiltins.parseInt(element.GetAttribute("Experiencia"));
                estado.nivelArma = UnityBuiltins.parseInt(element.GetAttribute("NivelArma"));
                estado.nivelArmadura = UnityBuiltins.parseInt(element.GetAttribute("NivelArmadura"));
                estado.vitalidadBase = UnityBuiltins.parseInt(element.GetAttribute("VitalidadB"));
                estado.maestriaCombateBase = UnityBuiltins.parseInt(element.GetAttribute("MaestriaB"));
                estado.destrezaBase = UnityBuiltins.parseInt(element.GetAttribute("DestrezaB"));
                estado.resistenciaBase = UnityBuiltins.parseInt(element.GetAttribute("ResistenciaB"));
                estado.velocidadBase = UnityBuiltins.parseInt(element.GetAttribute("VelocidadB"));
                estado.parangonBase = UnityBuiltins.parseInt(element.GetAttribute("ParangonB"));
                estado.vitalidadMejora = UnityBuiltins.parseInt(element.GetAttribute("VitalidadM"));
                estado.maestriaCombateMejora = UnityBuiltins.parseInt(element.GetAttribute("MaestriaM"));
                estado.destrezaMejora = UnityBuiltins.parseInt(element.GetAttribute("DestrezaM"));
                estado.resistenciaMejora = UnityBuiltins.parseInt(element.GetAttribute("ResistenciaM"));
                estado.velocidadMejora = UnityBuiltins.parseInt(element.GetAttribute("VelocidadM"));
                estado.parangonMejora = UnityBuiltins.parseInt(element.GetAttribute("ParangonM"));
                estadoPartida.AddPersonaje(nombre, estado);
            }
        }
        // PersonajeM elements use the same attribute set as Personaje but go to
        // AddPersonajeMuerto, so the two lists stay separate in EstadoPartida.
        System.Xml.XmlNodeList personajeMList = xmlDoc.GetElementsByTagName("PersonajeM");
        for (int j = 0; j < personajeMList.Count; j++)
        {
            System.Xml.XmlElement element = (System.Xml.XmlElement) personajeMList[j];
            if (!RuntimeServices.EqualityOperator(element, null))
            {
                string nombre = element.GetAttribute("Nombre");
                EstadoPJ estado = new EstadoPJ();
                estado.nivel = UnityBuiltins.parseInt(element.GetAttribute("Nivel"));
                estado.experiencia = UnityBuiltins.parseInt(element.GetAttribute("Experiencia"));
                estado.nivelArma = UnityBuiltins.parseInt(element.GetAttribute("NivelArma"));
                estado.nivelArmadura = UnityBuiltins.parseInt(element.GetAttribute("NivelArmadura"));
                estado.vitalidadBase = UnityBuiltins.parseInt(element.GetAttribute("VitalidadB"));
                estado.maestriaCombateBase = UnityBuiltins.parseInt(element.GetAttribute("MaestriaB"));
                estado.destrezaBase = UnityBuiltins.parseInt(element.GetAttribute("DestrezaB"));
                estado.resistenciaBase = UnityBuiltins.parseInt(element.GetAttribute("ResistenciaB"));
                estado.velocidadBase = UnityBuiltins.parseInt(element.GetAttribute("VelocidadB"));
                estado.parangonBase = UnityBuiltins.parseInt(element.GetAttribute("ParangonB"));
                estado.vitalidadMejora = UnityBuiltins.parseInt(element.GetAttribute("VitalidadM"));
                estado.maestriaCombateMejora = UnityBuiltins.parseInt(element.GetAttribute("MaestriaM"));
                estado.destrezaMejora = UnityBuiltins.parseInt(element.GetAttribute("DestrezaM"));
                estado.resistenciaMejora = UnityBuiltins.parseInt(element.GetAttribute("ResistenciaM"));
                estado.velocidadMejora = UnityBuiltins.parseInt(element.GetAttribute("VelocidadM"));
                estado.parangonMejora = UnityBuiltins.parseInt(element.GetAttribute("ParangonM"));
                estadoPartida.AddPersonajeMuerto(nombre, estado);
            }
        }
        // The selection list is cleared first and then refilled in file order from the
        // PersonajeSel names, so only names from this save end up selected.
        estadoPartida.ResetearPersonajesSeleccionados();
        System.Xml.XmlNodeList personajeSelList = xmlDoc.GetElementsByTagName("PersonajeSel");
        for (int k = 0; k < personajeSelList.Count; k++)
        {
            System.Xml.XmlElement element = (System.Xml.XmlElement) personajeSelList[k];
            if (!RuntimeServices.EqualityOperator(element, null))
            {
                string nombre = element.GetAttribute("Nombre");
                estadoPartida.AddPersonajeSeleccionado(nombre);
            }
        }
    }

}
