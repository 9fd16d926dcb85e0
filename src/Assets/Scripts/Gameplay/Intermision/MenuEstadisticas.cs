using UnityEngine;

/// <summary>
/// Statistics menu. It acts as delegate for every screen found among its children and decides which
/// of them are enabled.
/// </summary>
[System.Serializable]
public class MenuEstadisticas : MonoBehaviour, IPantallaAtributosDelegate, IPantallaBaseDelegate, IPantallaEstadosDelegate, IPantallaHabilidadesDelegate, IPantallaMision, IPantallaRetratosDelegate
{

    private Escenario escenario;
    private int numPersActual;
    private Personaje persActual;
    private GameObject mapaDataGO;
    private DataMapa scriptDatosEsc;

    // Pantallas.
    private PantallaBase pantallaBase;
    private PantallaRetratos pantallaRetratos;
    private PantallaAtributos pantallaAtributos;
    private PantallaHabilidades pantallaHabilidades;
    private PantallaEstados pantallaEstados;
    private PantallaMision pantallaMision;

    public virtual void Awake()
    {
        Resources.UnloadUnusedAssets();

        // 1.- Escenario.
        GameObject aEscenarioGO = GameObject.Find("Escenario");
        escenario = (Escenario)aEscenarioGO.GetComponent(typeof(Escenario));
        // numPersActual still holds its default 0 here, so the menu always opens on the character
        // at index 0.
        persActual = escenario.GetPJ(numPersActual);

        // 2.- Mapa: DataMapa.
        mapaDataGO = (GameObject)GameObject.Instantiate(Resources.Load("GameObjects/GODatosMapas/Mapa" + escenario.numeroMapa));
        scriptDatosEsc = (DataMapa)mapaDataGO.GetComponent("DataMapa");

        // 3.- Pantallas.
        pantallaBase = (PantallaBase)gameObject.GetComponentInChildren(typeof(PantallaBase));
        pantallaBase.@delegate = this;
        pantallaRetratos = (PantallaRetratos)gameObject.GetComponentInChildren(typeof(PantallaRetratos));
        pantallaRetratos.@delegate = this;
        pantallaAtributos = (PantallaAtributos)gameObject.GetComponentInChildren(typeof(PantallaAtributos));
        pantallaAtributos.@delegate = this;
        pantallaHabilidades = (PantallaHabilidades)gameObject.GetComponentInChildren(typeof(PantallaHabilidades));
        pantallaHabilidades.@delegate = this;
        pantallaEstados = (PantallaEstados)gameObject.GetComponentInChildren(typeof(PantallaEstados));
        pantallaEstados.@delegate = this;
        pantallaMision = (PantallaMision)gameObject.GetComponentInChildren(typeof(PantallaMision));
        pantallaMision.@delegate = this;
    }

    /// <summary>
    /// pantallaBase is left out, so it stays enabled whichever section is shown.
    /// </summary>
    private void DeactivatePantallas()
    {
        pantallaRetratos.enabled = false;
        pantallaAtributos.enabled = false;
        pantallaHabilidades.enabled = false;
        pantallaEstados.enabled = false;
        pantallaMision.enabled = false;
    }

	private void RefreshAll()
    {
        // Disabled screens are refreshed too, so a screen shows the current character as soon as
        // it is enabled.
        pantallaRetratos.Refresh();
        pantallaAtributos.Refresh();
        pantallaHabilidades.Refresh();
        pantallaEstados.Refresh();
        pantallaMision.Refresh();
    }


	#region IMenuEstadisticasDelegate
    public virtual Personaje GetPersonaje()
    {
        return persActual;
    }

    public virtual bool IsMenuEstadisticas()
    {
        return true;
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

    public virtual void Estados()
    {
        DeactivatePantallas();
        pantallaRetratos.enabled = true;
        pantallaEstados.enabled = true;
        RefreshAll();
    }

    public virtual void Mision()
    {
        // Unlike the other sections, the mission view hides the portrait strip.
        DeactivatePantallas();
        pantallaMision.enabled = true;
        RefreshAll();
    }

    public virtual void Salir()
    {
        Managers.Game().SetState(escenario.estadoEscenarioUltimo);
    }
	
	public virtual void Forja(){}
	public virtual void Escuadra(){}
	public virtual void Menu(){}
	#endregion

    #region IPantallaRetratosDelegate
    public virtual DataMapa GetDatosMapa()
    {
        return this.scriptDatosEsc;
    }

    public virtual void SetPersonajeAnterior()
    {
        // Stepping below index 0, or onto any index ExistePJ rejects, wraps to GetPJUltimo.
        numPersActual -= 1;

        if (escenario.ExistePJ(numPersActual))
        {
            persActual = escenario.GetPJ(numPersActual);
        }
        else
        {
            numPersActual = escenario.GetPJUltimo();
            persActual = escenario.GetPJ(numPersActual);
        }

        RefreshAll();
    }

    public virtual void SetPersonajeSiguiente()
    {
        // Stepping past the last existing index wraps to 0, which has to exist.
        numPersActual += 1;

        if (escenario.ExistePJ(numPersActual))
        {
            persActual = escenario.GetPJ(numPersActual);
        }
        else
        {
            numPersActual = 0;
            persActual = escenario.GetPJ(numPersActual);
        }

        RefreshAll();
    }
    #endregion
}
