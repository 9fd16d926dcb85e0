/*
 * Runs a two-step rating prompt over a darkened backdrop. Start caches the layout, loads the
 * textures and the first message, and spawns the backdrop, which OnDisable destroys. In OnGUI, the
 * first accept switches _estado to Mostrando2 and shows the second message. A second accept opens
 * the store page for the running platform, stores the vote flag in PlayerPrefs and sets
 * haTerminado. Cancel sets haTerminado in either state. The component only raises that flag and
 * does not disable itself.
 */
using System;
using UnityEngine;
using GameAnalyticsSDK;

[Serializable]
public class PantallaVotacion : MonoBehaviour
{
    public GUISkin skin;
    public bool haTerminado;
    private Texture2D _cintillo;
    private Texture2D _miniDolian;
    private Texture2D _accept;
    private Texture2D _cancel;
    private GameObject _fondoOscurecidoGO;
    private string _text;
    /// <summary>
    /// The prompt starts at the first message; each accept click advances through the two states.
    /// </summary>
    private EEstadoMenuVotacion _estado = EEstadoMenuVotacion.Mostrando1;

    private Matrix4x4 _aspectMatrix;
    private ARMenusBase _aspectRatioMenus;

    public void Start()
    {
        _aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();

        _cintillo = ImageManager.LoadImage("Common/cintillo_votacion");
        _miniDolian = ImageManager.LoadImage("Common/dolian_votacion");
        _accept = ImageManager.LoadImage("TexEscenario/hud/ok");
        _cancel = ImageManager.LoadImage("TexEscenario/hud/cancel");
        _text = TextManager.GetText("PantallaVotacion1");

        _fondoOscurecidoGO = (GameObject)Instantiate(Resources.Load("GameObjects/GOOtros/FondoOscurecido"));
        FondoOscurecido fo = (FondoOscurecido)_fondoOscurecidoGO.GetComponent("FondoOscurecido");
        fo.depth = 6;
    }

    public void OnDisable()
    {
        Destroy(_fondoOscurecidoGO);
    }

    public void OnGUI()
    {
        GUI.matrix = _aspectMatrix;
        GUI.depth = 5;
        GUI.skin = skin;
        GUI.BeginGroup(_aspectRatioMenus.voteBackgroundRect);
        GUI.DrawTexture(_aspectRatioMenus.voteCintilloRect, _cintillo);
        Utils.DibujaBorde(_aspectRatioMenus.voteTextRect, _text);

        if (GUI.Button(_aspectRatioMenus.voteAcceptRect, _accept))
        {
            Managers.Input().ConsumirEstado();
            if (_estado == EEstadoMenuVotacion.Mostrando1)
            {
                _estado = EEstadoMenuVotacion.Mostrando2;
                _text = TextManager.GetText("PantallaVotacion2");
                GameAnalytics.NewDesignEvent("Votacion:Aceptar1");
            }
            else
            {
                // On any platform other than Android or iPhone, no page opens, but the vote is
                // still stored and the prompt finishes.
                if (Application.platform == RuntimePlatform.Android)
                    Application.OpenURL(Constantes.urlVoteAndroid);
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                    Application.OpenURL(Constantes.urlVoteiOS);
                // Only this branch writes the flag; cancelling never records a vote.
                PlayerPrefs.SetInt(Constantes.playerDidVoteKey, 1);
                haTerminado = true;
                GameAnalytics.NewDesignEvent("Votacion:Aceptar2");
            }
        }

        // Cancel is handled the same way in both states: it finishes without touching PlayerPrefs.
        if (GUI.Button(_aspectRatioMenus.voteCancelRect, _cancel))
        {
            Managers.Input().ConsumirEstado();
            haTerminado = true;
            GameAnalytics.NewDesignEvent("Votacion:Cancelar");
        }

        GUI.EndGroup();

        // This is drawn after EndGroup, so its rect is in the full matrix space rather than
        // relative to the vote group, and it is not clipped by that group.
        GUI.DrawTexture(_aspectRatioMenus.voteMiniDolianRect, _miniDolian);
    }

    public void Main()
    {
    }
}
