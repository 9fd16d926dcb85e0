/*
 * Shows a mission briefing panel over a darkened backdrop. Start caches the aspect-ratio GUI
 * matrix and layout, loads the banner texture, and builds the mission, objective and challenge
 * strings from the map number and subpart. It also spawns a backdrop object, which OnDisable
 * destroys. Each OnGUI pass draws the banner and the three bordered texts inside the layout's
 * mission group, so Start must run before the first OnGUI.
 */
using System;
using UnityEngine;

[Serializable]
public class PantallaObjetivos : MonoBehaviour
{
	public GUISkin skinMision;
    public GUISkin skinObjetivo;
	/// <summary>
	/// Both values are read only once, in Start, so changing them later does not refresh the texts.
	/// </summary>
	public int numeroMapa = -1;
	public int subparte = 1;
	
	private Texture2D fondo;
	private string titulo;
	private string objetivo;
	private string desafio;
	private string mision;
    private GameObject _fondoOscurecidoGO;

	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;
	
	public void Start()
	{
		_aspectMatrix = Managers.Aspect ().GetMatrix ();
		_aspectRatioMenus = Managers.Aspect ().GetMenusAspectRatio ();
		this.CargarRecursoFondo();
		this.objetivo = Descripciones.GetObjetivos(this.numeroMapa, this.subparte);
        this.desafio = TextManager.GetText("PantallaMisionDesafio") + " : " + Descripciones.GetDesafios(this.numeroMapa, this.subparte);
        this.mision = TextManager.GetText("PantallaObjetivosMision") + " " + this.numeroMapa;

        _fondoOscurecidoGO = (GameObject)Instantiate(Resources.Load("GameObjects/GOOtros/FondoOscurecido"));
        FondoOscurecido fo = (FondoOscurecido)_fondoOscurecidoGO.GetComponent("FondoOscurecido");
        // The backdrop gets depth 6 and the panel draws at GUI.depth 5. Unity's immediate-mode GUI
        // draws lower depths on top, so the panel sits above the overlay.
        fo.depth = 6;
	}
	
    public void OnDisable()
    {
        Destroy(_fondoOscurecidoGO);
    }
	
	public void OnGUI()
	{

		// The layout rects are in the matrix's reference space, so the matrix must be set each
		// frame before anything is drawn.
		GUI.matrix = _aspectMatrix;
		GUI.depth= 5;
		
		// Every rect up to EndGroup is relative to the group's origin and clipped to the group.
		GUI.BeginGroup (_aspectRatioMenus.missionGroupRect);
		
		GUI.DrawTexture (new Rect (_aspectRatioMenus.missionBackgroundPosition.x, _aspectRatioMenus.missionBackgroundPosition.y, _aspectRatioMenus.missionBackgroundSize.x, _aspectRatioMenus.missionBackgroundSize.y), fondo);

		GUI.skin = skinMision;
		Utils.DibujaBorde (new Rect(_aspectRatioMenus.missionTitlePosition.x, _aspectRatioMenus.missionTitlePosition.y, _aspectRatioMenus.missionTitleSize.x, _aspectRatioMenus.missionTitleSize.y), mision);
		
		GUI.skin = skinObjetivo;
		Utils.DibujaBorde (new Rect(_aspectRatioMenus.missionTextPosition.x, _aspectRatioMenus.missionTextPosition.y, _aspectRatioMenus.missionTextSize.x, _aspectRatioMenus.missionTextSize.y), objetivo);

		GUI.skin = skinObjetivo;
		Utils.DibujaBorde (new Rect(_aspectRatioMenus.desafioTextPosition.x, _aspectRatioMenus.desafioTextPosition.y, _aspectRatioMenus.desafioTextSize.x, _aspectRatioMenus.desafioTextSize.y), desafio);
		
		
        GUI.EndGroup();
	}

	private void CargarRecursoFondo()
	{
		this.fondo = ImageManager.LoadImage("TexConversacion/GraficosConversacion/cintillo_mapas");
	}
	
	public void Main()
	{
		
	}
}
