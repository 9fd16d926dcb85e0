/*
 * Shows a centred text message on a strip texture. The message fades in, holds, fades out and then
 * destroys its own GameObject. Start reads the layout, starts StartFade and computes the rect from
 * label and skin, so subclasses must set label and cintilloTex before base.Start runs. OnGUI draws
 * both with the shared alpha. haTerminado turns true just before the object is destroyed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MensajePopUp : MonoBehaviour
{
	public bool haTerminado;
	protected Texture2D cintilloTex;
    public GUISkin skin;
    private float segundosEnPantalla;
    private float segundosFadeIn;
    private float segundosFadeOut;
    private float alpha;
    private Rect _rect;
    private Matrix4x4 _aspectMatrix;
    private ARMenusBase _aspectRatioMenus;
	
	protected string label;
	
	public MensajePopUp()
	{
		segundosEnPantalla = 1.0f;
        segundosFadeIn = 0.5f;
        segundosFadeOut = 0.5f;
    }
    
    public virtual void Start () 
    {
    	_aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
		// The coroutine runs to its first yield here, before _rect exists, but that first step
		// only changes alpha.
		StartCoroutine(StartFade ());

		_rect = CalcularPosicion();
    }
    
	public virtual void OnEnable ()
	{
		haTerminado = false;
	}
	
	public virtual void OnDisable ()
	{
		haTerminado = false;
	}
	
    public virtual IEnumerator StartFade ()
    {
        yield return StartCoroutine(Fade(segundosFadeIn , true));
        yield return new WaitForSeconds(segundosEnPantalla);
    	yield return StartCoroutine(Fade(segundosFadeOut, false));
		haTerminado = true;
        Destroy(gameObject);
    }

	public virtual void OnGUI()
    {
        GUI.matrix = _aspectMatrix;
        // The negative depth puts this above GUI drawn at higher depths, such as the HUD at 1.
        GUI.depth = -1;
        GUI.skin = skin;
        GUI.color = new Color(1,1,1,alpha);

        GUI.DrawTexture(_rect, cintilloTex);
        GUI.Label (_rect, label);
    }

    public virtual IEnumerator Fade(float tiempo, bool isFadein)
    {
        float start = (isFadein) ? 0 : 1.0f;
        float end = (isFadein) ? 1.0f : 0;
            
        float i = 0.0f; float step = 1.0f/(tiempo);
        while (i < 1.0f) {
            i += step * Time.deltaTime;
            alpha = Mathf.Lerp(start, end, i);
            yield return null;
        }
    }
    
    private Rect CalcularPosicion()
    {
    	Vector2 textSize = Utils.ComputeRectToContainString(label, skin, _aspectRatioMenus.messageMaxWidth);
    	
    	// Example: text of 200x40 with padding 10 and 5 gives a 220x50 rect.
    	int width = (int)(textSize.x + (_aspectRatioMenus.messagePaddingX * 2));
    	int height = (int)(textSize.y + (_aspectRatioMenus.messagePaddingY * 2));
    	// Centres the rect in messageScreenSize; width/2 is integer division, so an odd width
    	// drops half a unit.
    	int x = (int)(_aspectRatioMenus.messageScreenSize.x/2 - width/2);
    	int y = (int)(_aspectRatioMenus.messageScreenSize.y/2 - height/2);
    	
    	return new Rect(x, y, width, height);
    }
}
