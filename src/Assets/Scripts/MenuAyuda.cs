/*
 * Shows a looping gallery of help images with previous, next and close buttons, redrawn every
 * frame through immediate-mode GUI scaled by the shared aspect matrix. Awake loads the first image
 * to match the starting index, and Start loads the button textures. The previous and next buttons
 * call Managers.Input().ConsumirEstado, step the index with wrap-around, load that image and
 * release unused assets. The close button hands control back to the delegate.
 */
using UnityEngine;

	[System.Serializable()]
public class MenuAyuda : MonoBehaviour
{
	
	//variables Inspector:
	public IMenuAyuda @delegate;
	public GUISkin skin;
	
	//variables privadas:
	private Texture2D cancelarTex;
	private Texture2D siguienteTex;
	private Texture2D anteriorTex;
	private Texture2D _fondoTex;
	
	/// <summary>
	/// One-based index into the images "Help/Help1" to "Help/Help21"; it stays within
	/// 1.._numImagenes.
	/// </summary>
	private int _numImagenActual = 1;
	private int _numImagenes = 21;
	
	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;

	public virtual void Awake ()
	{
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
		_fondoTex = ImageManager.LoadImage("Help/Help1");
	}
	
	public virtual void Start ()
	{
		cancelarTex = ImageManager.LoadImage("Common/x");
		siguienteTex = ImageManager.LoadImage("Common/flecha_derecha");
		anteriorTex = ImageManager.LoadImage("Common/flecha_izquierda");
	}
	
	public virtual void OnGUI ()
	{
		
		GUI.matrix = _aspectMatrix;
		GUI.depth = 0;
	
		GUI.skin = skin;
	
		// The black tint multiplies the texture, so the full-screen copy becomes a dark backdrop.
		// The colour is reset to white before the framed copy is drawn.
		GUI.color = Color.black;
		GUI.DrawTexture (_aspectRatioMenus.screenRect, _fondoTex);
	
		GUI.color = Color.white;
		GUI.DrawTexture(new Rect(_aspectRatioMenus.helpImagePosition.x, _aspectRatioMenus.helpImagePosition.y, _aspectRatioMenus.helpImageSize.x, _aspectRatioMenus.helpImageSize.y), _fondoTex);
		//Anterior
		if(Utils.DibujarBotonConMargen(new Rect(_aspectRatioMenus.helpPreviousPosition.x, _aspectRatioMenus.helpPreviousPosition.y, _aspectRatioMenus.helpPreviousSize.x, _aspectRatioMenus.helpPreviousSize.y), anteriorTex, _aspectRatioMenus.helpButtonMargin))
		{
			Managers.Input().ConsumirEstado();
			
			AnteriorImagen();
		}
	
		//Siguiente
		if(Utils.DibujarBotonConMargen(new Rect(_aspectRatioMenus.helpNextPosition.x, _aspectRatioMenus.helpNextPosition.y, _aspectRatioMenus.helpNextSize.x, _aspectRatioMenus.helpNextSize.y), siguienteTex, _aspectRatioMenus.helpButtonMargin))
		{
			Managers.Input().ConsumirEstado();
			
			SiguienteImagen();
		}
		
		if(Utils.DibujarBotonConMargen(new Rect(_aspectRatioMenus.helpCancelPosition.x, _aspectRatioMenus.helpCancelPosition.y, _aspectRatioMenus.helpCancelSize.x, _aspectRatioMenus.helpCancelSize.y), cancelarTex, _aspectRatioMenus.helpButtonMargin))
		{
			Managers.Input().ConsumirEstado();
			
			@delegate.AyudaCancelar();
		}
	}
	
	private void SiguienteImagen ()
	{
		_numImagenActual ++;
		// Wraps forward: from 21 the index becomes 22, which is greater than 21, so it goes back
		// to 1.
		if(_numImagenActual > _numImagenes) _numImagenActual = 1;
		_fondoTex = ImageManager.LoadImage("Help/Help" + _numImagenActual);
		// Runs after _fondoTex is replaced, so this component no longer holds the previous image.
		Resources.UnloadUnusedAssets();
	}
	
	private void AnteriorImagen ()
	{
		_numImagenActual --;
		// Wraps backward: from 1 the index becomes 0, so it jumps to 21.
		if(_numImagenActual <= 0) _numImagenActual = _numImagenes;
		_fondoTex = ImageManager.LoadImage("Help/Help" + _numImagenActual);
		Resources.UnloadUnusedAssets();
	}
}
