using UnityEngine;

/// <summary>
/// Lists four extra episodes, each unlocked by a PlayerPrefs key that is read once in Start. An
/// unlocked slot is an invisible button that resets the game time, sets normal difficulty and loads
/// map 101 plus its index. A locked slot shows a padlock and takes no clicks. The subtitle depends
/// only on whether the first episode is unlocked.
/// </summary>
[System.Serializable()]
public class MenuExtras : MonoBehaviour
{
	
	//variables Inspector:
	public GUISkin skin;
	public GUISkin ovasSkin;
	
	//variables privadas:
	private Texture2D _ovaBGTex;
	private Texture2D _lockedTex;
	
	/// <summary>
	/// The unlocks form a chain: the first episode needs the game-finished key, and each later
	/// episode needs the previous map's finished key. The flags are not refreshed while the menu is
	/// open.
	/// </summary>
	private bool _unlocked101 = false;
	private bool _unlocked102 = false;
	private bool _unlocked103 = false;
	private bool _unlocked104 = false;
	private string _lockedTitle;

	private Matrix4x4 _aspectMatrix;
	private ARMenusBase _aspectRatioMenus;
	
	public MenuExtras ()
	{
	}
	
	public virtual void Start ()
	{
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
		
		//Loco textures:
		_lockedTex = ImageManager.LoadImage("Common/Opening/candado");
		_ovaBGTex = ImageManager.LoadImage("Common/Opening/ovaBG");
		
		//Programar variables q abren las ovas
		_unlocked101 = PlayerPrefs.HasKey(Constantes.gameFinishedKey);
		_unlocked102 = PlayerPrefs.HasKey (Constantes.map101FinishedKey);
		_unlocked103 = PlayerPrefs.HasKey (Constantes.map102FinishedKey);
		_unlocked104 = PlayerPrefs.HasKey (Constantes.map103FinishedKey);

		if(_unlocked101) _lockedTitle = TextManager.GetText("MenuExtrasTextUnlocked");
		else _lockedTitle = TextManager.GetText("MenuExtrasTextLocked");
	}
	
	public virtual void OnGUI ()
	{
		GUI.matrix = _aspectMatrix;
		// In Unity's GUI, lower depth draws on top, so this screen sits behind controls drawn at
		// depth 0.
		GUI.depth = 4;
		
		GUI.skin = skin;
		
		Utils.GUIDrawRect(_aspectRatioMenus.extrasBackgroundRect, Constantes.colorExtrasBG);
		
		GUI.color = Constantes.colorAmarillo;
		Utils.DibujaBorde(_aspectRatioMenus.extrasTitleRect, TextManager.GetText("MenuExtrasTitle"));
		GUI.color = Constantes.colorBlanco;
		Utils.DibujaBorde(_aspectRatioMenus.extrasTextRect, _lockedTitle);
		
		GUI.skin = ovasSkin;
		DrawSlot(_aspectRatioMenus.extrasButton1PositionRect, 0, _unlocked101);
		DrawSlot(_aspectRatioMenus.extrasButton2PositionRect, 1, _unlocked102);
		DrawSlot(_aspectRatioMenus.extrasButton3PositionRect, 2, _unlocked103);
		DrawSlot(_aspectRatioMenus.extrasButton4PositionRect, 3, _unlocked104);
	}
	
	private void DrawSlot (Rect position, int slot, bool unlocked)
	{
		GUI.BeginGroup(position);
		
		string ovaText = null;
		int mapId = 0;
		// Slots 0 to 3 map to map ids 101 to 104. Any other slot leaves ovaText null and mapId 0.
		switch(slot)
		{
			case 0:
				ovaText = TextManager.GetText("MenuExtrasEpisode1");
				mapId = 101;
				break;
			case 1:
				ovaText = TextManager.GetText("MenuExtrasEpisode2");
				mapId = 102;
				break;
			case 2:
				ovaText = TextManager.GetText("MenuExtrasEpisode3");
				mapId = 103;
				break;
			case 3:
				ovaText = TextManager.GetText("MenuExtrasEpisode4");
				mapId = 104;
				break;
			default:
				break;
		}
		
		GUI.DrawTexture(_aspectRatioMenus.extrasButtonRect, _ovaBGTex);
		
		GUI.Label(_aspectRatioMenus.extrasOvaTextRect, TextManager.GetText("MenuExtrasOva1"));
		GUI.Label(_aspectRatioMenus.extrasEpisodeTextRect, ovaText);
		
		if(unlocked)
		{
			if(GUI.Button(_aspectRatioMenus.extrasButtonRect, string.Empty))
			{
				// Difficulty and the game timer are set before LoadMap, so the episode starts on
				// normal with zero time.
				Managers.Loader().SetIsHardDifficult(false);
				Managers.Game().SetTiempoJuego(0);
				Managers.Loader().LoadMap(mapId);
			}
		}
		else
		{
			// The padlock is drawn over the background and labels, and no button is created, so
			// clicks on locked slots do nothing.
			GUI.DrawTexture(_aspectRatioMenus.extrasButtonRect, _lockedTex);
		}
		
		GUI.EndGroup();
	}
}
