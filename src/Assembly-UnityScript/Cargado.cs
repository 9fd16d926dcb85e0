using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class Cargado : MonoBehaviour
{
    public bool[] haySlot;
    public int[] numeroMapa;
    public EZonaCargado[] zonaCargado;
    public float[] time;
    public bool[] isHardDifficulty;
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

    public virtual void Awake()
    {
        haySlot = new bool[3];
        numeroMapa = new int[3];
        zonaCargado = new EZonaCargado[3];
        time = new float[3];
        isHardDifficulty = new bool[3];
        ActualizarDatos();
    }

    public virtual void ActualizarDatos()
    {
        for (int i = 0; i < 3; i++)
        {
            string path = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "/saved"), i), ".xml");
            if (System.IO.File.Exists(path))
            {
                haySlot[i] = true;
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                document.XmlResolver = null;
                document.Load(path);
                if (document.DocumentElement.Name == "Mapa")
                {
                    zonaCargado[i] = EZonaCargado.MAPA;
                }
                else
                {
                    zonaCargado[i] = EZonaCargado.INTERMISION;
                }
                System.Xml.XmlNodeList elementsByTagName = document.GetElementsByTagName("Mision");
                numeroMapa[i] = UnityBuiltins.parseInt(elementsByTagName[0].InnerText);
                System.Xml.XmlNodeList elements2 = document.GetElementsByTagName("Tiempo");
                time[i] = UnityBuiltins.parseFloat(elements2[0].InnerText);
                System.Xml.XmlNodeList elements3 = document.GetElementsByTagName("Difficulty");
                if (!(RuntimeServices.EqualityOperator(elements3, null) || (elements3.Count <= 0)))
                {
                    isHardDifficulty[i] = bool.Parse(elements3[0].InnerText);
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

    public virtual void CargarMapa(int slot)
    {
        string path = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "/saved"), slot), ".xml");
        if (System.IO.File.Exists(path))
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(path);
            CargarEstadoPartida(xmlDoc);
            System.Xml.XmlNodeList elements = xmlDoc.GetElementsByTagName("Mision");
            int numMapa = UnityBuiltins.parseInt(elements[0].InnerText);
            GameObject guardadoTempGO = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOOtros/GuardadoTemp"));
            GuardadoTemp temp = (GuardadoTemp) guardadoTempGO.GetComponent("GuardadoTemp");
            UnityEngine.Object.DontDestroyOnLoad(guardadoTempGO);
            System.Xml.XmlNodeList elements2 = xmlDoc.GetElementsByTagName("Desafio");
            temp.desafioCompletado = bool.Parse(elements2[0].InnerText);
            System.Xml.XmlNodeList elements3 = xmlDoc.GetElementsByTagName("Turno");
            temp.turnoActual = UnityBuiltins.parseInt(elements3[0].InnerText);
            UnityScript.Lang.Array nombresPrefabs = new UnityScript.Lang.Array();
            System.Xml.XmlNodeList elements4 = xmlDoc.GetElementsByTagName("PJ");
            for (int i = 0; i < elements4.Count; i++)
            {
                System.Xml.XmlElement element = (System.Xml.XmlElement) elements4[i];
                if (!RuntimeServices.EqualityOperator(element, null))
                {
                    string nombrePrefab = element.GetAttribute("NombrePrefab");
                    nombresPrefabs.Push(nombrePrefab);
                    GameObject datosGO = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(RuntimeServices.op_Addition("GameObjects/GODatosPersonajes/PJ/", nombrePrefab)));
                    DatosPersonaje component = (DatosPersonaje) datosGO.GetComponent("DatosPersonaje");
                    component.tipoCasilla = ETipoCasilla.PJ;
                    component.nivel = UnityBuiltins.parseInt(element.GetAttribute("Nivel"));
                    component.experiencia = UnityBuiltins.parseInt(element.GetAttribute("Experiencia"));
                    component.vitalidadActual = UnityBuiltins.parseInt(element.GetAttribute("VitalidadActual"));
                    component.vitalidadBase = UnityBuiltins.parseInt(element.GetAttribute("VitalidadBase"));
                    component.maestriaCombateBase = UnityBuiltins.parseInt(element.GetAttribute("MaestriaBase"));
                    component.destrezaBase = UnityBuiltins.parseInt(element.GetAttribute("DestrezaBase"));
                    component.resistenciaBase = UnityBuiltins.parseInt(element.GetAttribute("ResistenciaBase"));
                    component.velocidadBase = UnityBuiltins.parseInt(element.GetAttribute("VelocidadBase"));
                    component.parangonBase = UnityBuiltins.parseInt(element.GetAttribute("ParangonBase"));
                    component.vitalidadMejora = UnityBuiltins.parseInt(element.GetAttribute("VitalidadMejora"));
                    component.maestriaCombateMejora = UnityBuiltins.parseInt(element.GetAttribute("MaestriaMejora"));
                    component.destrezaMejora = UnityBuiltins.parseInt(element.GetAttribute("DestrezaMejora"));
                    component.resistenciaMejora = UnityBuiltins.parseInt(element.GetAttribute("ResistenciaMejora"));
                    component.velocidadMejora = UnityBuiltins.parseInt(element.GetAttribute("VelocidadMejora"));
                    component.parangonMejora = UnityBuiltins.parseInt(element.GetAttribute("ParangonMejora"));
                    component.nivelArma = UnityBuiltins.parseInt(element.GetAttribute("NArma"));
                    component.nivelArmadura = UnityBuiltins.parseInt(element.GetAttribute("NArmadura"));
                    component.posicionX = UnityBuiltins.parseInt(element.GetAttribute("PosicionX"));
                    component.posicionY = UnityBuiltins.parseInt(element.GetAttribute("PosicionY"));
                    component.tipoDefensa = (ETipoDefensa) Enum.Parse(typeof(ETipoDefensa), element.GetAttribute("TipoDefensa"));
                    component.aMovido = bool.Parse(element.GetAttribute("AMovido"));
                    component.orientacion = UnityBuiltins.parseInt(element.GetAttribute("Orientacion"));
                    component.premonicionActivo = bool.Parse(element.GetAttribute("PremonicionActivo"));
                    component.casillaOrigenX = UnityBuiltins.parseInt(element.GetAttribute("CasillaOriX"));
                    component.casillaOrigenY = UnityBuiltins.parseInt(element.GetAttribute("CasillaOriY"));
                    component.donAnimaDisponible = bool.Parse(element.GetAttribute("AnimaDisponible"));
                    int numCondiciones = UnityBuiltins.parseInt(element.GetAttribute("NumCondiciones"));
                    UnityScript.Lang.Array condiciones = new UnityScript.Lang.Array();
                    UnityScript.Lang.Array turnosCondiciones = new UnityScript.Lang.Array();
                    for (int j = 0; j < numCondiciones; j++)
                    {
                        condiciones.Push(Enum.Parse(typeof(E_CONDICION), element.GetAttribute(RuntimeServices.op_Addition("Condicion", j))));
                        turnosCondiciones.Push(UnityBuiltins.parseInt(element.GetAttribute(RuntimeServices.op_Addition("DuracionCon", j))));
                    }
                    component.condiciones = condiciones;
                    component.condicionesTurnos = turnosCondiciones;
                    UnityEngine.Object.DontDestroyOnLoad(datosGO);
                }
            }
            System.Xml.XmlNodeList list7 = xmlDoc.GetElementsByTagName("PNJ");
            for (int k = 0; k < list7.Count; k++)
            {
                System.Xml.XmlElement element2 = (System.Xml.XmlElement) list7[k];
                if (!RuntimeServices.EqualityOperator(element2, null))
                {
                    string nombrePrefab = element2.GetAttribute("NombrePrefab");
                    nombresPrefabs.Push(nombrePrefab);
                    GameObject datosGO = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(RuntimeServices.op_Addition("GameObjects/GODatosPersonajes/PNJ/", nombrePrefab)));
                    DatosPersonaje character2 = (DatosPersonaje) datosGO.GetComponent("DatosPersonaje");
                    character2.tipoCasilla = ETipoCasilla.PNJ;
                    character2.nivel = UnityBuiltins.parseInt(element2.GetAttribute("Nivel"));
                    character2.experiencia = UnityBuiltins.parseInt(element2.GetAttribute("Experiencia"));
                    character2.vitalidadActual = UnityBuiltins.parseInt(element2.GetAttribute("VitalidadActual"));
                    character2.vitalidadBase = UnityBuiltins.parseInt(element2.GetAttribute("VitalidadBase"));
                    character2.maestriaCombateBase = UnityBuiltins.parseInt(element2.GetAttribute("MaestriaBase"));
                    character2.destrezaBase = UnityBuiltins.parseInt(element2.GetAttribute("DestrezaBase"));
                    character2.resistenciaBase = UnityBuiltins.parseInt(element2.GetAttribute("ResistenciaBase"));
                    character2.velocidadBase = UnityBuiltins.parseInt(element2.GetAttribute("VelocidadBase"));
                    character2.parangonBase = UnityBuiltins.parseInt(element2.GetAttribute("ParangonBase"));
                    character2.vitalidadMejora = UnityBuiltins.parseInt(element2.GetAttribute("VitalidadMejora"));
                    character2.maestriaCombateMejora = UnityBuiltins.parseInt(element2.GetAttribute("MaestriaMejora"));
                    character2.destrezaMejora = UnityBuiltins.parseInt(element2.GetAttribute("DestrezaMejora"));
                    character2.resistenciaMejora = UnityBuiltins.parseInt(element2.GetAttribute("ResistenciaMejora"));
                    character2.velocidadMejora = UnityBuiltins.parseInt(element2.GetAttribute("VelocidadMejora"));
                    character2.parangonMejora = UnityBuiltins.parseInt(element2.GetAttribute("ParangonMejora"));
                    character2.nivelArma = UnityBuiltins.parseInt(element2.GetAttribute("NArma"));
                    character2.nivelArmadura = UnityBuiltins.parseInt(element2.GetAttribute("NArmadura"));
                    character2.posicionX = UnityBuiltins.parseInt(element2.GetAttribute("PosicionX"));
                    character2.posicionY = UnityBuiltins.parseInt(element2.GetAttribute("PosicionY"));
                    character2.tipoDefensa = (ETipoDefensa) Enum.Parse(typeof(ETipoDefensa), element2.GetAttribute("TipoDefensa"));
                    character2.aMovido = bool.Parse(element2.GetAttribute("AMovido"));
                    character2.orientacion = UnityBuiltins.parseInt(element2.GetAttribute("Orientacion"));
                    character2.premonicionActivo = bool.Parse(element2.GetAttribute("PremonicionActivo"));
                    character2.iaBase = (EIABase) Enum.Parse(typeof(EIABase), element2.GetAttribute("IABase"));
                    character2.iaSubtipo = (EIASubtipo) Enum.Parse(typeof(EIASubtipo), element2.GetAttribute("IASubtipo"));
                    character2.iaCantidad1 = UnityBuiltins.parseInt(element2.GetAttribute("IACantidad1"));
                    character2.iaCantidad2 = UnityBuiltins.parseInt(element2.GetAttribute("IACantidad2"));
                    character2.casillaOrigenX = UnityBuiltins.parseInt(element2.GetAttribute("CasillaOriX"));
                    character2.casillaOrigenY = UnityBuiltins.parseInt(element2.GetAttribute("CasillaOriY"));
                    character2.iaPJEnArea = bool.Parse(element2.GetAttribute("IAPJEnArea"));
                    int numCondiciones = UnityBuiltins.parseInt(element2.GetAttribute("NumCondiciones"));
                    UnityScript.Lang.Array condiciones = new UnityScript.Lang.Array();
                    UnityScript.Lang.Array turnosCondiciones = new UnityScript.Lang.Array();
                    for (int m = 0; m < numCondiciones; m++)
                    {
                        condiciones.Push(Enum.Parse(typeof(E_CONDICION), element2.GetAttribute(RuntimeServices.op_Addition("Condicion", m))));
                        turnosCondiciones.Push(UnityBuiltins.parseInt(element2.GetAttribute(RuntimeServices.op_Addition("DuracionCon", m))));
                    }
                    character2.condiciones = condiciones;
                    character2.condicionesTurnos = turnosCondiciones;
                    UnityEngine.Object.DontDestroyOnLoad(datosGO);
                }
            }
            string[] strArray = new string[nombresPrefabs.length];
            for (int n = 0; n < nombresPrefabs.length; n++)
            {
                strArray[n] = (string) RuntimeServices.Coerce(nombresPrefabs[n], typeof(string));
            }
            temp.personajes = strArray;
            System.Xml.XmlNodeList list11 = xmlDoc.GetElementsByTagName(RuntimeServices.op_Addition("Mapa", numMapa));
            System.Xml.XmlElement data = (System.Xml.XmlElement) list11[0];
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
            Managers.Loader().LoadMap(numMapa);
        }
    }

    public virtual void CargarIntermision(int slot)
    {
        string path = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "/saved"), slot), ".xml");
        if (System.IO.File.Exists(path))
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(path);
            System.Xml.XmlNodeList elements = xmlDoc.GetElementsByTagName("Mision");
            int progreso = UnityBuiltins.parseInt(elements[0].InnerText);
            CargarEstadoPartida(xmlDoc);
            GameObject guardadoTempGO = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOOtros/GuardadoTemp"));
            UnityEngine.Object.DontDestroyOnLoad(guardadoTempGO);
            GuardadoTemp temp = (GuardadoTemp) guardadoTempGO.GetComponent("GuardadoTemp");
            System.Xml.XmlNodeList list2 = xmlDoc.GetElementsByTagName("PersonajeSel");
            for (int i = 0; i < list2.Count; i++)
            {
                System.Xml.XmlElement element = (System.Xml.XmlElement) list2[i];
                if (!RuntimeServices.EqualityOperator(element, null))
                {
                    string key = element.GetAttribute("Nombre");
                    EEstadoEleccionPersonaje value = (EEstadoEleccionPersonaje) Enum.Parse(typeof(EEstadoEleccionPersonaje), element.GetAttribute("Estado"));
                    temp.estadoEleccionPJs.Add(key, value);
                }
            }
            Debug.Log("Cargado!");
            Managers.Loader().LoadIntermision(progreso);
        }
    }

    private void CargarEstadoPartida(System.Xml.XmlDocument xmlDoc)
    {
        GameObject estadoPartidaAnteriorGO = GameObject.Find("EstadoPartida");
        if (estadoPartidaAnteriorGO == null)
        {
            estadoPartidaAnteriorGO = GameObject.Find("EstadoPartida(Clone)");
        }
        if (estadoPartidaAnteriorGO != null)
        {
            UnityEngine.Object.DestroyImmediate(estadoPartidaAnteriorGO);
        }
        GameObject estadoPartidaGO = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("GameObjects/GOOtros/EstadoPartida"));
        EstadoPartida component = (EstadoPartida) estadoPartidaGO.GetComponent("EstadoPartida");
        System.Xml.XmlNodeList elements = xmlDoc.GetElementsByTagName("Difficulty");
        if (!(RuntimeServices.EqualityOperator(elements, null) || (elements.Count <= 0)))
        {
            Managers.Loader().SetIsHardDifficult(bool.Parse(elements[0].InnerText));
        }
        else
        {
            Managers.Loader().SetIsHardDifficult(false);
        }
        System.Xml.XmlNodeList elements2 = xmlDoc.GetElementsByTagName("Tiempo");
        float tiempo = UnityBuiltins.parseFloat(elements2[0].InnerText);
        Managers.Game().SetTiempoJuego(tiempo);
        System.Xml.XmlNodeList elements3 = xmlDoc.GetElementsByTagName("Forja");
        component.puntosForja = UnityBuiltins.parseInt(elements3[0].InnerText);
        System.Xml.XmlNodeList elements4 = xmlDoc.GetElementsByTagName("RahalRec");
        component.rahalReclutado = bool.Parse(elements4[0].InnerText);
        System.Xml.XmlNodeList elements5 = xmlDoc.GetElementsByTagName("SchneiderRec");
        component.schneiderReclutado = bool.Parse(elements5[0].InnerText);
        System.Xml.XmlNodeList elements6 = xmlDoc.GetElementsByTagName("EndingSec");
        component.endingSecretoDesbloqueado = bool.Parse(elements6[0].InnerText);
        System.Xml.XmlNodeList elements7 = xmlDoc.GetElementsByTagName("TrueAlex");
        component.desbloqueadoTrueAlexander = bool.Parse(elements7[0].InnerText);
        System.Xml.XmlNodeList elements8 = xmlDoc.GetElementsByTagName("SubioRahal");
        component.rahalAumentoNivel = bool.Parse(elements8[0].InnerText);
        System.Xml.XmlNodeList list3 = xmlDoc.GetElementsByTagName("Personaje");
        for (int i = 0; i < list3.Count; i++)
        {
            System.Xml.XmlElement element = (System.Xml.XmlElement) list3[i];
            if (!RuntimeServices.EqualityOperator(element, null))
            {
                string nombre = element.GetAttribute("Nombre");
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
                component.AddPersonaje(nombre, estado);
            }
        }
        System.Xml.XmlNodeList list4 = xmlDoc.GetElementsByTagName("PersonajeM");
        for (int j = 0; j < list4.Count; j++)
        {
            System.Xml.XmlElement element = (System.Xml.XmlElement) list4[j];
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
                component.AddPersonajeMuerto(nombre, estado);
            }
        }
        component.ResetearPersonajesSeleccionados();
        System.Xml.XmlNodeList list5 = xmlDoc.GetElementsByTagName("PersonajeSel");
        for (int k = 0; k < list5.Count; k++)
        {
            System.Xml.XmlElement element = (System.Xml.XmlElement) list5[k];
            if (!RuntimeServices.EqualityOperator(element, null))
            {
                string nombre = element.GetAttribute("Nombre");
                component.AddPersonajeSeleccionado(nombre);
            }
        }
    }

}
