/*
 * Covers darkBackgroundRect with the slot texture tinted semi-transparent black. It is drawn as a
 * button at a GUI depth that can be configured.
 */
using UnityEngine;

[System.Serializable]
public class FondoOscurecido : MonoBehaviour
{
    public int depth;
    
	private Texture2D fondo;
    private Matrix4x4 _aspectMatrix;
    private ARMenusBase _aspectRatioMenus;
	
	public FondoOscurecido(){
		depth = 5;
    }
	
    public virtual void Start () 
    {
        _aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
        fondo = ImageManager.LoadImage("Common/Save/slot");
	}
    
    public virtual void OnGUI()
    {
        GUI.matrix = _aspectMatrix;
        GUI.depth = depth;
        GUI.color = Constantes.colorNegroTransparente;
		
		// The click result is discarded; pressing this button does nothing here.
		if(Utils.GUIButtonTexture2D(_aspectRatioMenus.darkBackgroundRect, fondo)) {}
        // Restores the tint so other GUI isn't darkened.
        GUI.color = Constantes.colorBlanco;
    }
}
