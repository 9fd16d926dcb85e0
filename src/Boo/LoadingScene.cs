/*
 * Start caches the aspect matrix and screen rectangle, loads a randomly chosen loading texture and
 * starts the scene load. OnGUI then draws that texture into the cached rectangle under the cached
 * matrix on each GUI pass.
 */
using System;

[Serializable]
public class LoadingScene : UnityEngine.MonoBehaviour
{
    private UnityEngine.Texture2D _loadTex;
    private UnityEngine.Matrix4x4 _aspectMatrix;
    private AROtrosBase _aspectRatioOtros;
    public LoadingScene()
    {
    }
    public virtual void  Start()
    {
        this._aspectMatrix = Managers.Aspect().GetMatrix();
        this._aspectRatioOtros = Managers.Aspect().GetOtrosAspectRatio();
        // The int overload of Range excludes its maximum, so value is 1 to 4, giving paths
        // Loading/Loading1 through Loading/Loading4.
        int value = UnityEngine.Random.Range(1, 5);
        this._loadTex = ImageManager.LoadImage(Boo.Lang.Runtime.RuntimeServices.op_Addition("Loading/Loading", value));
        Managers.Loader().LoadScene();
    }
    public virtual void  OnGUI()
    {
        UnityEngine.GUI.matrix = this._aspectMatrix;
        UnityEngine.GUI.depth = 1;
        UnityEngine.GUI.DrawTexture(this._aspectRatioOtros.screenRect, this._loadTex);
    }
    public virtual void  Main()
    {
    }
}
