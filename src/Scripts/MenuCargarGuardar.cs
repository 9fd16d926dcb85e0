/*
 * Draws a three-slot save or load menu. Slot data comes from a Cargado component that Awake
 * instantiates from a prefab. A click on a slot moves slotSeleccionado from -1 to that slot, which
 * replaces the slot with a yes/no confirmation. Yes loads through Cargado in load mode or saves
 * through the delegate in save mode. No returns to -1. When isMenuPpal is false the slots sit
 * inside a titled panel with a cancel button. When it is true only the slots are drawn. OnDisable
 * clears the selection, so the menu always reopens with no slot in confirmation.
 */
using UnityEngine;

	[System.Serializable()]
public class MenuCargarGuardar : MonoBehaviour
{
	
	//variables Inspector:
	public IGuardar @delegate;
	/// <summary>
	/// When true, the menu loads: only slots that hold a save can be selected, and empty slots are
	/// drawn grey. When false, the menu saves and any slot can be chosen.
	/// </summary>
	public bool isCargar = false;
	/// <summary>
	/// Picks the layout: a bare slot list at saveSlotsMenuPpal, or the titled panel with cancel at
	/// saveSlotsNoMenuPpal.
	/// </summary>
	public bool isMenuPpal = false;
	private Texture2D noTex; //Textura del boton NO
	private Texture2D fondoTex; //Textura "fondo_guardar"
	private Texture2D mapaTex; //Textura "batalla"
	private Texture2D campamentoTex; //Textura "campamento"
	private Texture2D floppyTex; //Textura "floppy"
	private Texture2D ranuraTex; //Textura "fondosave"
	private Texture2D ranuraGrisTex; //Textura "fondosave_gris"
	private Texture2D ranuraNumeroTex; //Textura "slot"
	private Texture2D hardTex;
	
	public GUISkin skinTitle;
	public GUISkin skinCancelar;
	public GUISkin skinPregunta;
	public GUISkin skinInfo;
	public GUISkin skinInfoSmall;
	public GUISkin skinNumSlot;
	
	//Variables privadas:
	private Texture2D siTex; //Textura del boton SI
	private Cargado cargadoScript; //GameObject del script Cargado
	
	//0 A 2 -> SLOTS; -1 sin selección
	private int slotSeleccionado = -1;
	
	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;

	public virtual void Awake ()
	{
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
		// A new Cargado object is created for every instance of this menu. Its arrays (haySlot,
		// isHardDifficulty, zonaCargado, numeroMapa, time) are indexed by slot number.
		GameObject cargadoGO = (GameObject)Instantiate(Resources.Load("GameObjects/GOOtros/Cargado"));
		cargadoScript = (Cargado)cargadoGO.GetComponent("Cargado");
	
		siTex = ImageManager.LoadImage("cargar_si");
		
		noTex = ImageManager.LoadImage("Common/Save/no");
		fondoTex = ImageManager.LoadImage("Common/Save/fondo_guardar");
		mapaTex = ImageManager.LoadImage("Common/Save/batalla");
		campamentoTex = ImageManager.LoadImage("Common/Save/campamento");
		floppyTex = ImageManager.LoadImage("Common/Save/floppy");
		ranuraTex = ImageManager.LoadImage("Common/Save/fondosave");
		ranuraGrisTex = ImageManager.LoadImage("Common/Save/fondosave_gris");
		ranuraNumeroTex = ImageManager.LoadImage("Common/Save/slot");
		hardTex = ImageManager.LoadImage("Common/Save/hard");
	}

	public virtual void OnDisable ()
	{
		// Resetting here means disabling the menu, including via the cancel button, drops any
		// pending confirmation.
		slotSeleccionado = -1;
	}
	
	public virtual void OnGUI ()
	{	
		
		GUI.matrix = _aspectMatrix;
		GUI.depth = 0;
	
		//NO estamos en el menu principal
		if(!isMenuPpal)
		{
			GUI.BeginGroup(_aspectRatioMenus.saveGroupRect);
			GUI.DrawTexture (new Rect (_aspectRatioMenus.saveBackgroundPosition.x, _aspectRatioMenus.saveBackgroundPosition.y, _aspectRatioMenus.saveBackgroundSize.x, _aspectRatioMenus.saveBackgroundSize.y), fondoTex);
			GUI.skin = skinTitle;
			string titleText = null;
			if(isCargar) titleText = TextManager.GetText("MenuCGCargar");
			else titleText = TextManager.GetText("MenuCGGuardar");
			GUI.Label(_aspectRatioMenus.saveTipoMenuString, titleText);

			GUI.skin = skinCancelar;
			if(GUI.Button (_aspectRatioMenus.saveCancelar, TextManager.GetText("Cancelar")))
			{
				Managers.Input().ConsumirEstado();
				
				@delegate.CargarGuardarCancelar();
				// Disabling stops OnGUI and triggers OnDisable, which clears slotSeleccionado.
				enabled = false;
			}
			
			DibujarSlots(_aspectRatioMenus.saveSlotsNoMenuPpal);
			
			GUI.EndGroup();
		}
		//Sí
		else
		{
			DibujarSlots(_aspectRatioMenus.saveSlotsMenuPpal);
		}
	}
	
	/**
	   * Dibuja los slots (UI) del menú de guardar y/o cargar, sea el 
	   * menú de la izquierda o el de la derecha.
	   */
	private void DibujarSlots (Rect rect)
	{
		// Row n sits saveSlotsHeightSeparation * n below the first. With a separation of 100, slot
		// 2 is drawn at saveSlotsDraw.y + 200.
		GUI.BeginGroup(rect);
		
		if(slotSeleccionado == 0)
		{		
			GUI.BeginGroup(_aspectRatioMenus.saveSlotsConfirmar);
			DrawConfirmar(0);
			GUI.EndGroup();
		}
		else
		{
			GUI.BeginGroup(_aspectRatioMenus.saveSlotsDraw);
			DrawSlot(0);
			GUI.EndGroup();
			
			// An invisible button is laid over the slot content drawn just above. In load mode the
			// click is consumed but ignored when haySlot is false.
			if(GUI.Button(_aspectRatioMenus.saveSlotsDraw, string.Empty))
			{
				Managers.Input().ConsumirEstado();
				if(!isCargar || cargadoScript.haySlot[0])
				{
					slotSeleccionado = 0;
				}
			}
		}
		
		//SLOT 2
		if(slotSeleccionado == 1)
		{
			// The rect parameter is reused as a scratch rectangle once the outer group has been
			// opened with it.
			rect = _aspectRatioMenus.saveSlotsConfirmar;
			rect.y = _aspectRatioMenus.saveSlotsConfirmar.y + _aspectRatioMenus.saveSlotsHeightSeparation;
		
			GUI.BeginGroup(rect);
			DrawConfirmar(1);
			GUI.EndGroup();
		}
		else
		{
			rect = _aspectRatioMenus.saveSlotsDraw;
			rect.y = _aspectRatioMenus.saveSlotsDraw.y + _aspectRatioMenus.saveSlotsHeightSeparation;

			GUI.BeginGroup(rect);
			DrawSlot(1);
			GUI.EndGroup();
			
			if(GUI.Button(rect, string.Empty))
			{
				Managers.Input().ConsumirEstado();
				if(!isCargar || cargadoScript.haySlot[1])
				{
					slotSeleccionado = 1;
				}
			}
		}
	
		//SLOT 3
		if(slotSeleccionado == 2)
		{
			rect = _aspectRatioMenus.saveSlotsConfirmar;
			rect.y = _aspectRatioMenus.saveSlotsConfirmar.y + _aspectRatioMenus.saveSlotsHeightSeparation*2;
		
			GUI.BeginGroup(rect);
			DrawConfirmar(2);
			GUI.EndGroup();
		}
		else
		{
			rect = _aspectRatioMenus.saveSlotsDraw;
			rect.y = _aspectRatioMenus.saveSlotsDraw.y + _aspectRatioMenus.saveSlotsHeightSeparation*2;

			GUI.BeginGroup(rect);
			DrawSlot(2);
			GUI.EndGroup();
			
			if(GUI.Button(rect, string.Empty))
			{
				Managers.Input().ConsumirEstado();
				if(!isCargar || cargadoScript.haySlot[2])
				{
					slotSeleccionado = 2;
				}
			}
		}
	
		GUI.EndGroup();
	}
	
	//Dibuja todo el contenido de un slot (excepto el boton)
	//slot = X (0-2)
	private void DrawSlot(int slot)
	{
		GUI.DrawTexture(_aspectRatioMenus.ranuraNumeroTex, ranuraNumeroTex);
		GUI.skin = skinNumSlot;
		Utils.DibujaBorde(_aspectRatioMenus.ranuraNumeroTex, (slot+1).ToString());
		
		// A filled slot shows its difficulty badge, its location icon, the mission number and the
		// play time. An empty slot shows the floppy icon and the empty label.
		if(cargadoScript.haySlot[slot])
		{
			GUI.DrawTexture(_aspectRatioMenus.ranuraTex, ranuraTex);
			
			Rect iconRect = _aspectRatioMenus.saveSlotIcon;
			if(cargadoScript.isHardDifficulty[slot])
			{
				GUI.DrawTexture(_aspectRatioMenus.saveSlotDifficulty, hardTex);
				// With the hard badge present, the location icon moves to saveSlotIconForHard.
				iconRect = _aspectRatioMenus.saveSlotIconForHard;
			}
			
			// MAPA shows the battle icon. Any other zone shows the camp icon.
			if(cargadoScript.zonaCargado[slot] == EZonaCargado.MAPA)
			{
				GUI.DrawTexture(iconRect, mapaTex);
			}
			else
			{				
				GUI.DrawTexture(iconRect, campamentoTex);
			}
	
			GUI.skin = skinInfo;
			GUI.Label(_aspectRatioMenus.menuCGMisionNumeroX, TextManager.GetText("MenuCGMisionNumeroX") + cargadoScript.numeroMapa[slot]);
			GUI.skin = skinInfoSmall;
			GUI.Label(_aspectRatioMenus.menuCGMisionNumeroXText, GetFormattedTime(cargadoScript.time[slot]));
		}
		else
		{
			if(isCargar)
			{
				// Grey marks empty slots that cannot be chosen while loading. The colour is
				// restored so later drawing is not tinted.
				GUI.color = Constantes.colorGris;
				GUI.DrawTexture(_aspectRatioMenus.ranuraTex, ranuraTex);
				GUI.color = Color.white;
			}
			else
			{
				GUI.DrawTexture(_aspectRatioMenus.ranuraTex, ranuraTex);
			}
				
			GUI.DrawTexture(_aspectRatioMenus.saveSlotIcon, floppyTex);
			GUI.skin = skinInfo;
			GUI.Label(_aspectRatioMenus.menuCGRanuraVacia, TextManager.GetText("MenuCGRanuraVacia"));
		}
	}
	
	//Dibuja el menu de preguntar si o no
	//slot = X (0-2)
	private void DrawConfirmar(int slot)
	{
		GUI.DrawTexture(_aspectRatioMenus.ranuraNumeroTex, ranuraNumeroTex);
		GUI.skin = skinNumSlot;
		Utils.DibujaBorde(_aspectRatioMenus.ranuraNumeroTex, (slot+1).ToString());
		GUI.DrawTexture(_aspectRatioMenus.ranuraTex, ranuraGrisTex);
	
		GUI.skin = skinPregunta;
		if(isCargar)
		{
			Utils.DibujaBorde(_aspectRatioMenus.menuCGPregunta, TextManager.GetText("MenuCGPreguntaCargar"));
		}
		else
		{
			Utils.DibujaBorde(_aspectRatioMenus.menuCGPregunta, TextManager.GetText("MenuCGPreguntaGuardar"));
		}
		
		GUI.skin = skinCancelar;
		
		// slotSeleccionado is not reset on yes, so the confirmation stays up until No is pressed
		// or the menu is disabled.
		if(Utils.DibujarBotonConMargen(_aspectRatioMenus.saveSiTex, siTex, _aspectRatioMenus.saveSiTexMargin))
		{
			Managers.Input().ConsumirEstado();
			
			if(isCargar) cargadoScript.Cargar(slot);
			else @delegate.Guardar(slot);
		}
		if(Utils.DibujarBotonConMargen(_aspectRatioMenus.saveNoTex, noTex, _aspectRatioMenus.saveNoTexMargin))
		{
			Managers.Input().ConsumirEstado();
			
			slotSeleccionado = -1;
		}
	}
	
	public virtual bool PuedeCargar()
	{
		// Refreshes the slot data first, then reports whether any of slots 0 to 2 holds a save.
		cargadoScript.ActualizarDatos();
	
		for(int i = 0; i < 3; i++)
		{
			if(cargadoScript.haySlot[i]) return true;
		}
	
		return false;
	}
	
	public virtual void ActualizarDatos()
	{
		cargadoScript.ActualizarDatos();
	}
	
	//Devuelve un string del tamaño de tiempo en HH:MM
	private string GetFormattedTime(float tiempo)
	{
		// Seconds are dropped and hours are not capped. For example, 3725 gives 1 hour and (125 /
		// 60) = 2 minutes, which formats as "01:02".
		int horas = (int)(tiempo / 3600);
		int min = (int)((tiempo % 3600) / 60);
		return string.Format("{0:00}:{1:00}", horas, min);
	}
}
