/*
 * Shows a settings panel with music and effects volume bars. The values come from the audio
 * manager in Awake. Each bar is covered by five invisible buttons that set the volume to 0, 0.25,
 * 0.5, 0.75 or 1. The setters clamp the value and push it to the audio manager at once, so changes
 * take effect while the panel is open. The accept button only notifies the delegate and disables
 * the component.
 */
using UnityEngine;

	[System.Serializable()]
public class MenuConfiguracion : MonoBehaviour
{
	
	//variables Inspector:
	public IMenuConfiguracion @delegate;
	public GUISkin skinTitle;
	public GUISkin skinText;
	public GUISkin skinCancel;

	//variables privadas:
	private Texture2D fondoTex;
	private Texture2D volumeFullTex;
	private Texture2D volumeEmptyTex;
	private Texture2D volumeDownTex;
	private Texture2D volumeUpTex;
	
	/// <summary>
	/// Fractions from 0 to 1 that drive how much of each bar is filled. They are kept in step with
	/// the audio manager by the setters.
	/// </summary>
	private float volumenMusicaPorcentaje;
	private float volumenFXPorcentaje;
	
	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;

	public MenuConfiguracion ()
	{
	}
	
	public virtual void Awake ()
	{
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
		// Going through the setters clamps the stored volumes and writes them back to the audio
		// manager.
		setVolumenMusica(Managers.Audio().GetVolumenMusica());
		setVolumenFX(Managers.Audio().GetVolumenFX());
	
		//Inicializamos variables privadas
		fondoTex = ImageManager.LoadImage("Common/Save/fondo_guardar");
		volumeFullTex = ImageManager.LoadImage("Common/Volumen/barrasonido_full");
		volumeEmptyTex = ImageManager.LoadImage("Common/Volumen/barrasonido_empty");
		volumeDownTex = ImageManager.LoadImage("Common/Volumen/volume_down");
		volumeUpTex = ImageManager.LoadImage("Common/Volumen/volume_up");
	}
	
	public virtual void OnGUI ()
	{
		
		GUI.matrix = _aspectMatrix;
		GUI.depth = 0;
	
		GUI.BeginGroup(_aspectRatioMenus.settingsGroupRect);
		GUI.DrawTexture (new Rect (_aspectRatioMenus.settingsBackgroundPosition.x, _aspectRatioMenus.settingsBackgroundPosition.y, _aspectRatioMenus.settingsBackgroundSize.x, _aspectRatioMenus.settingsBackgroundSize.y), fondoTex);
		GUI.skin = skinTitle;
		GUI.Label(new Rect(_aspectRatioMenus.settingsTitlePosition.x, _aspectRatioMenus.settingsTitlePosition.y, _aspectRatioMenus.settingsLabelButtonsSize.x, _aspectRatioMenus.settingsLabelButtonsSize.y), TextManager.GetText("MenuConfiguracionTitulo"));
		GUI.skin = skinText;
		Utils.DibujaBorde(new Rect(_aspectRatioMenus.settingsMusicTextPosition.x, _aspectRatioMenus.settingsMusicTextPosition.y, _aspectRatioMenus.settingsLabelButtonsSize.x, _aspectRatioMenus.settingsLabelButtonsSize.y), TextManager.GetText("MenuConfiguracionMusica"));
		Utils.DibujaBorde(new Rect(_aspectRatioMenus.settingsFXTextPosition.x, _aspectRatioMenus.settingsFXTextPosition.y, _aspectRatioMenus.settingsLabelButtonsSize.x, _aspectRatioMenus.settingsLabelButtonsSize.y), TextManager.GetText("MenuConfiguracionEfectos"));
		GUI.skin = skinCancel;
		// Volumes are already applied on each click, so closing has nothing to commit.
		if(GUI.Button (new Rect(_aspectRatioMenus.settingsCancelTextPosition.x, _aspectRatioMenus.settingsCancelTextPosition.y, _aspectRatioMenus.settingsLabelButtonsSize.x, _aspectRatioMenus.settingsLabelButtonsSize.y), TextManager.GetText("MenuConfiguracionAceptar")))
		{
			Managers.Input().ConsumirEstado();
			
			@delegate.ConfiguracionCancelar();
			enabled = false;
		}
		
		// The bar is drawn after its buttons in the same rectangle, so its textures paint over the
		// buttons' skin.
		setVolumeControls(_aspectRatioMenus.settingsVolumeMusicPosition, true);
		drawVolume(_aspectRatioMenus.settingsVolumeMusicPosition, volumenMusicaPorcentaje);
	
		setVolumeControls(_aspectRatioMenus.settingsVolumeFXPosition, false);
		drawVolume(_aspectRatioMenus.settingsVolumeFXPosition, volumenFXPorcentaje);
		GUI.EndGroup();
	}
	
	//Pone el slider dentro del grupo actual
	//position: pos del slider
	//isMusica = true para música, false para FX
	private void setVolumeControls (Vector2 position, bool isMusica)
	{
		GUI.BeginGroup(new Rect(position.x, position.y, _aspectRatioMenus.settingsVolumeSize.x, _aspectRatioMenus.settingsVolumeSize.y));
		
		// Button i covers the i-th fifth of the bar and sets i/4. On a 200-unit bar, the third
		// button (i = 2) spans x 80 to 120 and sets 0.5. The leftmost button sets 0.
		for(int i = 0; i < 5; i++)
		{
			if(GUI.Button(new Rect(_aspectRatioMenus.settingsVolumeSize.x * i * 0.2f, 0, _aspectRatioMenus.settingsVolumeSize.x * 0.2f, _aspectRatioMenus.settingsVolumeSize.y), string.Empty))
			{
				Managers.Input().ConsumirEstado();
				
				if(isMusica) setVolumenMusica(i/4f);
				else setVolumenFX(i/4f);
			}
		}
		
		GUI.EndGroup();
	}
	
	//"Pinta" la barrita de volumen con X porcentaje y dibuja los iconos de lateral de la barra
	//position: pos del slider
	//porcentaje: de 0 a 1 indica el porcentaje de volumen que se debe representar en el slider
	private void drawVolume (Vector2 position, float porcentaje)
	{
		GUI.BeginGroup(new Rect(position.x, position.y, _aspectRatioMenus.settingsVolumeSize.x, _aspectRatioMenus.settingsVolumeSize.y));
			
		GUI.DrawTexture (new Rect (0, 0, _aspectRatioMenus.settingsVolumeSize.x, _aspectRatioMenus.settingsVolumeSize.y), volumeEmptyTex);
		// This clip group is porcentaje of the bar's width. The full texture drawn inside it shows
		// only that left part, so 0.5 reveals half.
		GUI.BeginGroup(new Rect (0, 0, _aspectRatioMenus.settingsVolumeSize.x*porcentaje, _aspectRatioMenus.settingsVolumeSize.y));
				
		GUI.DrawTexture (new Rect (0, 0, _aspectRatioMenus.settingsVolumeSize.x, _aspectRatioMenus.settingsVolumeSize.y), volumeFullTex);
		GUI.EndGroup();
		
		GUI.EndGroup();
		
		// The icons are outside the bar's group. They use absolute x positions from the layout and
		// a y offset from the bar's own row.
		GUI.DrawTexture (new Rect ((float)_aspectRatioMenus.settingsVolumeIcon1xPosition, position.y + _aspectRatioMenus.settingsVolumeIconMorePositionY, _aspectRatioMenus.settingsVolumeIconSize.x, _aspectRatioMenus.settingsVolumeIconSize.y), volumeDownTex);
		GUI.DrawTexture (new Rect ((float)_aspectRatioMenus.settingsVolumeIcon2xPosition, position.y + _aspectRatioMenus.settingsVolumeIconMorePositionY, _aspectRatioMenus.settingsVolumeIconSize.x, _aspectRatioMenus.settingsVolumeIconSize.y), volumeUpTex);
	}
	
	//Coloca el volumen de fondo a la cantidad pasada por parámetro y hace
	//las modificaciones pertinentes en el AudioManager
	//quantity: de 0 a 1 el % de volumen de fondo
	public virtual void setVolumenMusica (float quantity)
	{
		// Out-of-range input is clamped: 1.3 becomes 1 and -0.2 becomes 0.
		if(quantity < 0) quantity = 0;
		else if(quantity > 1) quantity = 1;
		volumenMusicaPorcentaje = quantity;
		Managers.Audio().SetVolumenMusica(volumenMusicaPorcentaje);
	}
	
	/// <summary>
	/// Same clamping and forwarding as setVolumenMusica, but for the effects volume.
	/// </summary>
	public virtual void setVolumenFX (float quantity)
	{
		if(quantity < 0) quantity = 0;
		else if(quantity > 1) quantity = 1;
		volumenFXPorcentaje = quantity;
		Managers.Audio().SetVolumenFX(volumenFXPorcentaje);
	}
}
