/*
 * Shows a splash image for three seconds and then moves to the main menu. Start is a coroutine: it
 * caches the aspect matrix and screen rectangle, loads the splash texture, waits, and then calls
 * LoadHome. Meanwhile OnGUI draws the texture on each GUI pass.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SplashTeam : MonoBehaviour
{
    private Texture2D _splashTex;
    private Matrix4x4 _aspectMatrix;
    private AROtrosBase _aspectRatioOtros;
    public SplashTeam()
    {
    }
    public virtual System.Collections.IEnumerator Start()
    {
        this._aspectMatrix = Managers.Aspect().GetMatrix();
        this._aspectRatioOtros = Managers.Aspect().GetOtrosAspectRatio();
        this._splashTex = ImageManager.LoadImage("splash");
        yield return new WaitForSeconds(((float)(3)));
        this.LoadHome();
    }
    public virtual void  OnGUI()
    {
        UnityEngine.GUI.matrix = this._aspectMatrix;
        UnityEngine.GUI.depth = 1;
        UnityEngine.GUI.DrawTexture(this._aspectRatioOtros.screenRect, this._splashTex);
    }
    private void  LoadHome()
    {
        Managers.Game().PreloadState(typeof(MenuPrincipalState));
        // The menu state is preloaded first, then LoadLevel replaces the current scene, which ends
        // this splash object.
        UnityEngine.Application.LoadLevel("MenuPpal");
    }
    public virtual void  Main()
    {
    }
}
