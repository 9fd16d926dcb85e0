/*
 * Draws the defeat screen: a background, a title and three buttons for restart map, load and exit.
 * Each button calls Managers.Input().ConsumirEstado and then forwards to one delegate method. The
 * component never disables itself.
 */
using UnityEngine;

	[System.Serializable()]
public class MenuDerrota : MonoBehaviour
{
	
	//variables Inspector:
	public IMenuDerrota @delegate;

	//Variables privadas:
	private Texture2D fondo;
	
	public GUISkin skinTitle;
	public GUISkin skin;
	
	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;

	public MenuDerrota ()
	{
	}

	public virtual void Start ()
	{
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
		fondo = ImageManager.LoadImage("TexEscenario/Otros/fondo_derrota");
	}
	
	public virtual void OnGUI ()
	{
		
		GUI.matrix = _aspectMatrix;
		GUI.depth = 0;
	
		GUI.BeginGroup(_aspectRatioMenus.defeatedMenuGroupRect);
		// Only the group rect and the image size are specific to this screen. The background
		// position, title, button positions and label size are taken from the options fields, so
		// changing the options layout also moves this screen.
		GUI.DrawTexture (new Rect (_aspectRatioMenus.optionsBackgroundPosition.x, _aspectRatioMenus.optionsBackgroundPosition.y, _aspectRatioMenus.defeatedMenuImageSize.x, _aspectRatioMenus.defeatedMenuImageSize.y), fondo);
		GUI.skin = skinTitle;
		
		
		GUI.Label(new Rect(_aspectRatioMenus.optionsTitlePosition.x, _aspectRatioMenus.optionsTitlePosition.y, _aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), TextManager.GetText("MenuDerrotaTitulo"));
		GUI.skin = skin;
		// The button order on screen follows optionsButtonPosition1 to 3. Any hiding of this
		// screen after a choice is left to the delegate.
		if(GUI.Button (new Rect(_aspectRatioMenus.optionsButtonPosition1.x, _aspectRatioMenus.optionsButtonPosition1.y, _aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), TextManager.GetText("MenuDerrotaReiniciarMapa")))
		{
			Managers.Input().ConsumirEstado();
			
			@delegate.OpcionesReiniciarMapa();
		}
	
		if(GUI.Button (new Rect(_aspectRatioMenus.optionsButtonPosition2.x, _aspectRatioMenus.optionsButtonPosition2.y, _aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), TextManager.GetText("MenuDerrotaCargar")))
		{
			Managers.Input().ConsumirEstado();
			
			@delegate.OpcionesCargar();
		}
		
		if(GUI.Button (new Rect(_aspectRatioMenus.optionsButtonPosition3.x, _aspectRatioMenus.optionsButtonPosition3.y, _aspectRatioMenus.optionsLabelsSize.x, _aspectRatioMenus.optionsLabelsSize.y), TextManager.GetText("MenuDerrotaSalir")))
		{
			Managers.Input().ConsumirEstado();
			
			@delegate.OpcionesSalir();
		}
		GUI.EndGroup();
	}
}
