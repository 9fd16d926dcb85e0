/*
 * Fades in a defeat image. StartFade has to be started as a coroutine from outside. It runs Fade,
 * which raises alpha from 0 to 1 over segundosFadeIn seconds. OnGUI draws the texture with that
 * alpha every frame, so the image stays invisible until the fade begins.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Derrota : MonoBehaviour
{
	public float segundosFadeIn;
    private float alpha;
    
    private Texture2D _derrotaTex;
    private Matrix4x4 _aspectMatrix;
    private ARMenusBase _aspectRatioMenus;
	
    public Derrota(){
        segundosFadeIn = 0.5f;
    }
    
    public virtual void Start () 
    {
        _aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
        _derrotaTex = ImageManager.LoadImage ("defeat");
    }
    
    public virtual IEnumerator StartFade ()
    {
    	yield return StartCoroutine(Fade(segundosFadeIn , true));
    }
    
    public virtual void OnGUI()
    {
		GUI.matrix = _aspectMatrix;
        GUI.depth = 1;
        GUI.color = new Color(1, 1, 1, alpha);
        GUI.DrawTexture(new Rect(
			_aspectRatioMenus.defeatedImagePosition.x, 
			_aspectRatioMenus.defeatedImagePosition.y, 
			_aspectRatioMenus.defeatedImageSize.x, 
			_aspectRatioMenus.defeatedImageSize.y), 
			_derrotaTex);
        // Resets the tint so later GUI draws aren't faded by this alpha.
        GUI.color = Color.white;
    }

    public virtual IEnumerator Fade(float tiempo, bool isFadein)
    {
        float start = (isFadein) ? 0 : 1.0f;
        float end = (isFadein) ? 1.0f : 0;
            
        // step is the fraction gained per second: with tiempo 0.5, step is 2 and the loop ends
        // after about half a second. A tiempo of 0 makes step infinite, so the first frame jumps
        // straight to end.
        float i = 0.0f; float step = 1.0f/(tiempo);
        while (i < 1.0f) {
            i += step * Time.deltaTime;
            alpha = Mathf.Lerp(start, end, i);
            yield return null;
        }
    }
}
