/*
 * Draws two IMGUI image buttons, accept and cancel, at positions from the aspect-ratio settings. A
 * click consumes the input state, plays a sound and then calls Aceptar or Cancelar on @delegate,
 * which must be assigned before any click. Both buttons are checked on each OnGUI pass.
 */
using System;
using UnityEngine;

[Serializable]
public class BotonAceptarCancelar : MonoBehaviour
{
	private Texture2D texturaAceptar;
	private Texture2D texturaCancelar;
	public GUISkin skin;
	public IAceptarCancelar @delegate;
	
	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;

// ----------

	public virtual void Start ()
	{
		this._aspectMatrix = Managers.Aspect().GetMatrix();
		this._aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
		
		this.texturaAceptar = ImageManager.LoadImage ("TexEscenario/hud/ok");
		this.texturaCancelar = ImageManager.LoadImage ("TexEscenario/hud/cancel");	
	}
	
	
	public virtual void OnGUI ()
	{
		UnityEngine.GUI.matrix = this._aspectMatrix;
		// Depth 10 places these buttons under GUI scripts with lower depth, such as the stats
		// panel at 5.
		UnityEngine.GUI.depth = 10;
		UnityEngine.GUI.skin = this.skin;
			
		if (UnityEngine.GUI.Button (new Rect (this._aspectRatioMenus.buttonAcceptPosition.x, this._aspectRatioMenus.buttonAcceptPosition.y, this._aspectRatioMenus.buttonAcceptSize.x, this._aspectRatioMenus.buttonAcceptSize.y), this.texturaAceptar))
		{
			// Input state is consumed and the sound played before the delegate runs, so the
			// delegate may destroy or hide this component safely afterward.
			Managers.Input().ConsumirEstado ();
			
			Managers.Audio().PlaySound ("aceptar");
			
			this.@delegate.Aceptar ();
		}
		
		if (UnityEngine.GUI.Button (new Rect (this._aspectRatioMenus.buttonCancelPosition.x, this._aspectRatioMenus.buttonCancelPosition.y, this._aspectRatioMenus.buttonCancelSize.x, this._aspectRatioMenus.buttonCancelSize.y), this.texturaCancelar))
		{
			Managers.Input().ConsumirEstado ();
			
			Managers.Audio().PlaySound ("cancelar");
			
			this.@delegate.Cancelar ();
		}
	}
}
