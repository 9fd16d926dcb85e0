/*
 * Shows a group of up to four action buttons (move, attack, heal, defend) near a touch point and
 * forwards presses to an IMenuAcciones delegate. The puede flags and the touch must be set before
 * the component is enabled. OnEnable lists the allowed actions, picks a layout by their count,
 * places the group around the touch and gives each button its slot. OnDisable empties the list so
 * the next enable starts fresh. OnGUI draws each allowed button inside the group; on a press it
 * consumes the input state, then calls the delegate.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class MenuAcciones : MonoBehaviour
{
    /// <summary>
    /// Receives the chosen action; it must be set before any button is pressed.
    /// </summary>
    public IMenuAcciones @delegate;
    public bool puedeMover;
    public bool puedeAtacar;
    public bool puedeSanar;
    public bool puedeDefensa;

    public GUISkin skin;
    
    private Texture2D moverTex;
    private Texture2D atacarTex;
    private Texture2D sanarTex;
    private Texture2D defensaTex;
    /// <summary>
    /// Touch point in layout units, after SetTouch divides out the screen scale.
    /// </summary>
    private Vector2 touch;

    private Vector2 posMover;
    private Vector2 posAtacar;
    private Vector2 posDefensa;
    private Vector2 posSanar;

    private Rect rectToDraw;
    /// <summary>
    /// Enabled actions in a fixed order; an action's index here is the layout slot its button gets.
    /// </summary>
    private System.Collections.ArrayList botonesToDraw;
    private Vector3 _scale;
    private Matrix4x4 _aspectMatrix;
    private ARMenusBase _aspectRatioMenus;
	
	public MenuAcciones()
	{
	}
    
    public virtual void SetTouch(Vector2 t)
    {
		// Uses the scale read in Awake. Example: a touch at (960,540) with scale (2,2) becomes
		// (480,270).
		touch = new Vector2(t.x / _scale.x, t.y / _scale.y);
    }
    
    public virtual void Awake()
    {
        _scale = Managers.Aspect().GetScale();
        _aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
        // Created in Awake, not Start, because Unity calls OnEnable, which fills this list, before
        // Start.
        botonesToDraw = new System.Collections.ArrayList();
    }

    public virtual void Start()
    {
        moverTex = ImageManager.LoadImage("TexEscenario/hud/accion_caminar");
        atacarTex = ImageManager.LoadImage("TexEscenario/hud/accion_atacar");
        sanarTex = ImageManager.LoadImage("TexEscenario/hud/accion_sanar");
        defensaTex = ImageManager.LoadImage("TexEscenario/hud/accion_defensa");
    }
    
    public virtual void OnEnable()
    {
        // Positions come from the flags as they are at enable time. Changing a flag later changes
        // which buttons OnGUI draws, but not where.
        Draw(GetBotonesAMostrar());
    }
    
    public virtual void OnDisable()
    {
        // Without this, the next enable would append to the old entries, and Draw would read stale
        // ones at the front.
        botonesToDraw.Clear();
    }

    public virtual void OnGUI()
    {
        GUI.matrix = _aspectMatrix;
        GUI.depth = 0;
        GUI.skin = skin;

		// The button rects below are relative to rectToDraw.
		GUI.BeginGroup(rectToDraw);
        
        if (puedeMover)
        {
            if (GUI.Button(new Rect(posMover.x, posMover.y, _aspectRatioMenus.actionsButtonSize.x,
						_aspectRatioMenus.actionsButtonSize.y), moverTex))
            {
				Managers.Input().ConsumirEstado();
                @delegate.AccionMover();
            }
        }
        if (puedeAtacar)
        {
            if (GUI.Button(new Rect(posAtacar.x, posAtacar.y, _aspectRatioMenus.actionsButtonSize.x,
						_aspectRatioMenus.actionsButtonSize.y), atacarTex))
            {
				Managers.Input().ConsumirEstado();
                @delegate.AccionAtacar();
            }
        }

        if (puedeSanar)
        {
            if (GUI.Button(new Rect(posSanar.x, posSanar.y, _aspectRatioMenus.actionsButtonSize.x,
					_aspectRatioMenus.actionsButtonSize.y), sanarTex))
            {
				Managers.Input().ConsumirEstado();
                @delegate.AccionSanar();
            }
        }
        
        if (puedeDefensa)
        {
            if (GUI.Button(new Rect(posDefensa.x, posDefensa.y, _aspectRatioMenus.actionsButtonSize.x, 
								_aspectRatioMenus.actionsButtonSize.y), defensaTex))
            {
				Managers.Input().ConsumirEstado();
                @delegate.AccionDefensa();
            }
        }

		GUI.EndGroup();
    }
    
    //devuelve cuantos botones se han de mostrar y los apunta en la lista
    private int GetBotonesAMostrar()
    {
        // The order of these checks fixes the slot order: move, attack, heal, defend.
        int numBotones = 0;

        if (puedeMover)
        {
            botonesToDraw.Add(E_BOTON_ACCION.BOTON_ACCION_MOVER);
            numBotones++;
        }

        if (puedeAtacar)
        {
            botonesToDraw.Add(E_BOTON_ACCION.BOTON_ACCION_ATACAR);
            numBotones++;
        }

        if (puedeSanar)
        {
            botonesToDraw.Add(E_BOTON_ACCION.BOTON_ACCION_SANAR);
            numBotones++;
        }

        if (puedeDefensa)
        {
            botonesToDraw.Add(E_BOTON_ACCION.BOTON_ACCION_DEFENSA);
            numBotones++;
        }

        return numBotones;
    }

    private void CheckRectToDraw(Vector2 size)
    {
        int width = (int)_aspectRatioMenus.actionsScreenSize.x;
        int height = (int)_aspectRatioMenus.actionsScreenSize.y;
        // Centres the group on the touch. Subtracting touch.y from height turns a bottom-origin y
        // into GUI's top-origin y.
        int x = (int)(touch.x - (size.x) / 2);
        int y = (int)(height - touch.y - (size.y) / 2);
        
        // Keeps the group on screen and above the name bar. Example: width 800, size.x 200 and
        // touch.x 750 give x 650, clamped to 600.
        if (x < 0) x = 0;
        if (y < 0) y = 0;
        if (x > width - size.x) x = (int)(width - size.x);
        if (y > _aspectRatioMenus.barNameGroupRect.y - size.y) y = (int)(_aspectRatioMenus.barNameGroupRect.y - size.y);

        int barUnitPortraitMaxX = (int)(_aspectRatioMenus.barPortraitPosition.x + _aspectRatioMenus.barPortraitSize.x);
        int barUnitPortraitMinY = (int)_aspectRatioMenus.barPortraitPosition.y;
        // If the group is left of the portrait's right edge and reaches below its top, it is
        // pushed up. Example: portrait top 500 and group height 120 give y 380.
        if (x < barUnitPortraitMaxX && y > barUnitPortraitMinY - size.y)
            y = (int)(barUnitPortraitMinY - size.y);
        
        rectToDraw = new Rect(x, y, size.x, size.y);
    }
    
    //dibuja los menus en función de cuales se han de mostrar
    private void Draw(int numBotones)
    {
        Vector2 size = default(Vector2);
        System.Collections.ArrayList posBotones = new System.Collections.ArrayList();
        
        // With no allowed actions no case matches, size stays zero and the loop below does
        // nothing.
        switch (numBotones)
        {
		case 1: 
			size = _aspectRatioMenus.actions1ButtonSize;
			posBotones.Add(_aspectRatioMenus.actions1ButtonPosition1);			
			break;
			
		case 2:
			size = _aspectRatioMenus.actions2ButtonSize;
			posBotones.Add(_aspectRatioMenus.actions2ButtonPosition1);
			posBotones.Add(_aspectRatioMenus.actions2ButtonPosition2);
	        break;
			
		case 3:
			size = _aspectRatioMenus.actions3ButtonSize;
			posBotones.Add(_aspectRatioMenus.actions3ButtonPosition1);
			posBotones.Add(_aspectRatioMenus.actions3ButtonPosition2);
			posBotones.Add(_aspectRatioMenus.actions3ButtonPosition3);
	        break;
			
		case 4:
			size = _aspectRatioMenus.actions4ButtonSize;
			posBotones.Add(_aspectRatioMenus.actions4ButtonPosition1);
			posBotones.Add(_aspectRatioMenus.actions4ButtonPosition2);
			posBotones.Add(_aspectRatioMenus.actions4ButtonPosition3);
			posBotones.Add(_aspectRatioMenus.actions4ButtonPosition4);
	        break;
        }
       
        CheckRectToDraw(size);

        // The i-th listed action takes the i-th slot. With only attack and defend, attack gets
        // actions2ButtonPosition1 and defend gets actions2ButtonPosition2.
        for (int i = 0; i < numBotones; i++)
        {
            E_BOTON_ACCION boton = (E_BOTON_ACCION)botonesToDraw[i];
            switch (boton)
            {
			case E_BOTON_ACCION.BOTON_ACCION_MOVER: 
				posMover = (Vector2)posBotones[i];
				break;
				
			case E_BOTON_ACCION.BOTON_ACCION_ATACAR:
				posAtacar = (Vector2)posBotones[i];
				break;
				
			case E_BOTON_ACCION.BOTON_ACCION_SANAR:
				posSanar = (Vector2)posBotones[i];
		        break;
				
			case E_BOTON_ACCION.BOTON_ACCION_DEFENSA:
				posDefensa = (Vector2)posBotones[i];
				break;
			}
        }
    }
}
