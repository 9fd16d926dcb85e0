/*
 * Shows a challenge image with a sound and signals completion through haTerminado. Outside code
 * starts StartFade as a coroutine. It plays the sound, fades alpha up, waits segundosEnPantalla,
 * fades back down and then sets the flag. OnGUI draws the texture every frame with the shared
 * alpha. Enabling or disabling the component resets the flag.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Desafio : MonoBehaviour
{
	/// <summary>
	/// Becomes true only at the end of StartFade, and false again on enable or disable.
	/// </summary>
	public bool haTerminado;
    public float segundosEnPantalla;
    public float segundosFadeIn;
    public float segundosFadeOut;
    private float alpha;
    
    private Texture2D _desafioTex;
    private Matrix4x4 _aspectMatrix;
    private ARMenusBase _aspectRatioMenus;
	
    public Desafio(){
		segundosEnPantalla = 1.0f;
        segundosFadeIn = 0.5f;
        segundosFadeOut = 0.5f;
    }
    
    public virtual void Start () 
    {
        _aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
        _desafioTex = ImageManager.LoadImage ("challenge");
    }
    
    public virtual void OnEnable()
    {
		haTerminado = false;
    }
    
    public virtual void OnDisable()
    {
		haTerminado = false;
    }
    
    public virtual IEnumerator StartFade ()
    {
		Managers.Audio().PlaySound("objetivoCumplido");
        yield return StartCoroutine(Fade(segundosFadeIn , true));
        yield return new WaitForSeconds(segundosEnPantalla);
    	yield return StartCoroutine(Fade(segundosFadeOut, false));
		// With the defaults the whole sequence lasts about 0.5 + 1 + 0.5 = 2 seconds.
		haTerminado = true;
    }
    
    public virtual void OnGUI()
    {
        GUI.matrix = _aspectMatrix;
        GUI.depth = 1;
        GUI.color = new Color(1, 1, 1, alpha);
        GUI.DrawTexture(new Rect(
			_aspectRatioMenus.challengeImagePosition.x, 
			_aspectRatioMenus.challengeImagePosition.y, 
			_aspectRatioMenus.challengeImageSize.x, 
			_aspectRatioMenus.challengeImageSize.y), 
			_desafioTex);
        GUI.color = Color.white;
    }

    public virtual IEnumerator Fade(float tiempo, bool isFadein)
    {
        float start = (isFadein) ? 0 : 1.0f;
        float end = (isFadein) ? 1.0f : 0;
            
        float i = 0.0f; float step = 1.0f/(tiempo);
        while (i < 1.0f) {
            // Mathf.Lerp clamps i, so the last frame lands exactly on end even when i overshoots
            // 1.
            i += step * Time.deltaTime;
            alpha = Mathf.Lerp(start, end, i);
            yield return null;
        }
    }
}
