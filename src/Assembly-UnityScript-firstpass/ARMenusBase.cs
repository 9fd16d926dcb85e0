/*
 * Holds the layout for the game's menus as public fields, grouped by the comment headings into
 * HUD, character status bar, combat and healing previews, victory, defeat and challenge images,
 * credits, dynamic messages, action menu, help, options, settings, save slots, missions, main
 * menu, extras, turn shields and voting. The class computes nothing and assigns no values. Every
 * Rect, Vector2, int and float therefore starts at zero until something sets it, such as a
 * subclass constructor or values Unity has serialized on the component.
 */
using UnityEngine;

/// <summary>
/// As a MonoBehaviour with public fields, this class has its values stored by Unity on the
/// component and shown in the Inspector. Stored values replace whatever a constructor assigned when
/// the component is loaded.
/// </summary>
[System.Serializable]
public class ARMenusBase : MonoBehaviour {
	/// <summary>
	/// Both fields hold the reference screen dimensions, one as a rectangle and one as a width and
	/// height pair. Nothing here keeps them in step, so code that sets one must also set the other.
	/// </summary>
	public Rect screenRect;
	public Vector2 screenSize;
	
	//	Menu del HUD
	public Vector2 hudMenuPosition;
	/// <summary>
	/// Most elements are described by a Position and a Size Vector2 rather than one Rect. A pair
	/// left at its defaults describes a zero-size element at the origin.
	/// </summary>
	public Vector2 hudMenuSize;
	public Vector2 hudTurnPosition;
	public Vector2 hudTurnSize;
	public Vector2 hudNextUnitPosition;
	public Vector2 hudNextUnitSize;
	/// <summary>
	/// A single int, unlike the Vector2 fields around it, so it carries one distance rather than a
	/// point.
	/// </summary>
	public int hudNextUnitMargin;
	
	//	Barra de status del personaje
	public Rect barNameGroupRect;
	public Rect barNameBoxRect;
	public Vector2 barNamePosition;
	public Vector2 barNameSize;
	public Vector2 barLevelPosition;
	public Vector2 barLevelSize;
	
	public Rect barConditionsGroupRect;
	/// <summary>
	/// Conditions get one x margin, one y value and one size, not a set per condition. Every
	/// condition element placed from these fields therefore shares the same size and y, and only
	/// the margin separates them horizontally.
	/// </summary>
	public int barConditionMarginX;
	public int barConditionY;
	public Vector2 barConditionSize;
	
	public Rect barStatsGroupRect;
	public Rect barStatsBoxRect;
	
	/// <summary>
	/// Each stat below has a text pair and a separate value pair. Vitality alone also has a box
	/// pair, so it is the only stat with a third element.
	/// </summary>
	public Vector2 barVitalityTextPosition;
	public Vector2 barVitalityTextSize;
	public Vector2 barVitalityBoxPosition;
	public Vector2 barVitalityBoxSize;
	public Vector2 barVitalityValuePosition;
	public Vector2 barVitalityValueSize;
	
	public Vector2 barExpTextPosition;
	public Vector2 barExpTextSize;
	
	public Vector2 barMaeTextPosition;
	public Vector2 barMaeTextSize;
	
	public Vector2 barDesTextPosition;
	public Vector2 barDesTextSize;
	
	public Vector2 barResTextPosition;
	public Vector2 barResTextSize;
	
	public Vector2 barVelTextPosition;
	public Vector2 barVelTextSize;
	
	public Vector2 barParTextPosition;
	public Vector2 barParTextSize;
	
	public Vector2 barExpValuePosition;
	public Vector2 barExpValueSize;
	
	public Vector2 barMaeValuePosition;
	public Vector2 barMaeValueSize;
	
	public Vector2 barDesValuePosition;
	public Vector2 barDesValueSize;
	
	public Vector2 barResValuePosition;
	public Vector2 barResValueSize;
	
	public Vector2 barVelValuePosition;
	public Vector2 barVelValueSize;
	
	public Vector2 barParValuePosition;
	public Vector2 barParValueSize;
	
	public Vector2 barPortraitPosition;
	public Vector2 barPortraitSize;
	
	public Vector2 buttonAcceptPosition;
	public Vector2 buttonAcceptSize;
	
	public Vector2 buttonCancelPosition;
	public Vector2 buttonCancelSize;
	
	//	Combate
	public Rect combatGroupRect;
	public Rect combatBoxRect;
	
	public Vector2 combatPortraitLeftPosition;
	public Vector2 combatPortraitLeftSize;
	
	public Vector2 combatPortraitRightPosition;
	public Vector2 combatPortraitRightSize;
	
	public Vector2 combatAtackerNamePosition;
	public Vector2 combatAtackerNameSize;
	
	public Vector2 combatVSPosition;
	public Vector2 combatVSSize;
	
	public Vector2 combatDefenderNamePosition;
	public Vector2 combatDefenderNameSize;
	
	/// <summary>
	/// One size is shared by the five attacker and five defender value positions that follow.
	/// Likewise combatTextsSize is shared by the five text positions, so changing either size
	/// resizes its whole column.
	/// </summary>
	public Vector2 combatValuesSize;
	
	public Vector2 combatAtackerVitalityValuePosition;
	public Vector2 combatAtackerAtacksValuePosition;
	public Vector2 combatAtackerDamageValuePosition;
	public Vector2 combatAtackerPossibilityValuePosition;
	public Vector2 combatAtackerCriticValuePosition;
	
	public Vector2 combatTextsSize;
	public Vector2 combatVitalityTextPosition;
	public Vector2 combatAtacksTextPosition;
	public Vector2 combatDamageTextPosition;
	public Vector2 combatPossibilityTextPosition;
	public Vector2 combatCriticTextPosition;
	
	public Vector2 combatDefenderVitalityValuePosition;
	public Vector2 combatDefenderAtacksValuePosition;
	public Vector2 combatDefenderDamageValuePosition;
	public Vector2 combatDefenderPossibilityValuePosition;
	public Vector2 combatDefenderCriticValuePosition;
	
	//	Curacion
	public Rect healGroupRect;
	public Rect healBoxRect;
	public Vector2 healPortraitLeftPosition;
	public Vector2 healPortraitLeftSize;
	
	public Vector2 healPortraitRightPosition;
	public Vector2 healPortraitRightSize;

	public Vector2 healToPosition;
	public Vector2 healToSize;

	public Vector2 healVitalityTextPosition;
	public Vector2 healVitalityTextSize;
	
	/// <summary>
	/// Current and plus values have separate pairs, so each number can be moved without affecting
	/// the other.
	/// </summary>
	public Vector2 healVitalityCurrentValuePosition;
	public Vector2 healVitalityCurrentValueSize;
	
	public Vector2 healVitalityPlusValuePosition;
	public Vector2 healVitalityPlusValueSize;
	
	public Vector2 healBarBoxPosition;
	public Vector2 healBarBoxSize;
	
	//	Pantalla de la victoria
	public Vector2 victoryImagePosition;
	public Vector2 victoryImageSize;
	
	//	Menu unidad derrotada
	public Vector2 defeatedImagePosition;
	public Vector2 defeatedImageSize;
	public Rect defeatedMenuGroupRect;
	public Vector2 defeatedMenuImageSize;
	
	//	Imagen de desafio
	public Vector2 challengeImagePosition;
	public Vector2 challengeImageSize;
	
	//	Pantalla de los creditos
	public Rect creditsBackgroundRect;
	public Rect creditsViewArea;
	/// <summary>
	/// The only float field in the class; every other scalar layout value here is an int.
	/// </summary>
	public float creditsInitialOffset;
	public Vector2 creditsLogoOrigin;
	public Vector2 creditsLogoSize;
	public Vector2 creditsTextOrigin;
	public int creditsTextHeight;
	
	//	Ventana oscura
	public Rect darkBackgroundRect;
	
	//	Mensajes dinamicos
	public int messageMaxWidth;
	/// <summary>
	/// messageMaxWidth above is a plain int width, while this is a full width and height pair.
	/// </summary>
	public Vector2 messageScreenSize;
	public int messagePaddingX;
	public int messagePaddingY;
	
	//	Menu de acciones de un personaje
	public Vector2 actionsButtonSize;
	/// <summary>
	/// Four layouts follow, one per button count from one to four. Each actionsNButtonSize is
	/// followed by exactly N positions, so a layout for five buttons would need a new size and five
	/// new positions.
	/// </summary>
	public Vector2 actionsScreenSize;
	public Vector2 actions1ButtonSize;
	public Vector2 actions1ButtonPosition1;
	public Vector2 actions2ButtonSize;
	public Vector2 actions2ButtonPosition1;
	public Vector2 actions2ButtonPosition2;
	public Vector2 actions3ButtonSize;
	public Vector2 actions3ButtonPosition1;
	public Vector2 actions3ButtonPosition2;
	public Vector2 actions3ButtonPosition3;
	public Vector2 actions4ButtonSize;
	public Vector2 actions4ButtonPosition1;
	public Vector2 actions4ButtonPosition2;
	public Vector2 actions4ButtonPosition3;
	public Vector2 actions4ButtonPosition4;
	
	//	Menu de ayuda
	public Vector2 helpImagePosition;
	public Vector2 helpImageSize;
	public Vector2 helpPreviousPosition;
	public Vector2 helpPreviousSize;
	public Vector2 helpNextPosition;
	public Vector2 helpNextSize;
	public Vector2 helpCancelPosition;
	public Vector2 helpCancelSize;
	/// <summary>
	/// One int margin serves the previous, next and cancel buttons, each of which already has its
	/// own position and size.
	/// </summary>
	public int helpButtonMargin;
	
	//	Nuevo menu de opciones
	public Rect optionsGroupRect;
	public Vector2 optionsBackgroundPosition;
	public Vector2 optionsBackgroundForgeSize;
	public Vector2 optionsBackgroundMapSize;
	public Vector2 optionsLabelsSize;
	public Vector2 optionsTitlePosition;
	/// <summary>
	/// Six button positions with no size of their own; the only generic size in this group is
	/// optionsLabelsSize.
	/// </summary>
	public Vector2 optionsButtonPosition1;
	public Vector2 optionsButtonPosition2;
	public Vector2 optionsButtonPosition3;
	public Vector2 optionsButtonPosition4;
	public Vector2 optionsButtonPosition5;
	public Vector2 optionsButtonPosition6;
	public Vector2 optionsHelpButtonPosition;
	public Vector2 optionsHelpButtonSize;
	public Vector2 optionsHelpTextPosition;
	public Vector2 optionsHelpTextSize;
	public Vector2 optionsWebButtonPosition;
	public Vector2 optionsWebButtonSize;
	public Vector2 optionsWebTextPosition;
	public Vector2 optionsWebTextSize;
	
	//	Menu de opciones
	public Rect settingsGroupRect;
    public Vector2 settingsTitlePosition;
    public Vector2 settingsLabelButtonsSize;
    public Vector2 settingsMusicTextPosition;
    public Vector2 settingsFXTextPosition;
    public Vector2 settingsCancelTextPosition;
    
    public Vector2 settingsBackgroundPosition;
    public Vector2 settingsBackgroundSize;
    public Vector2 settingsVolumeIconSize;
    public Vector2 settingsVolumeSize;
    /// <summary>
    /// Only x coordinates are stored for the two volume icons, as ints. No y field sits beside them
    /// except the offset below.
    /// </summary>
    public int settingsVolumeIcon1xPosition;
    public int settingsVolumeIcon2xPosition;
    public Vector2 settingsVolumeMusicPosition;
    public Vector2 settingsVolumeFXPosition;
   
    //Diferenciar volume icon del tamanno de la cuesta 
    public int settingsVolumeIconMorePositionY;
    
	//	Menu del Save
	public Rect saveGroupRect;
	public Vector2 saveBackgroundPosition;
	public Vector2 saveBackgroundSize;
    /// <summary>
    /// From here the save menu switches to full Rect fields instead of Position and Size pairs.
    /// </summary>
    public Rect saveTipoMenuString;
    public Rect saveCancelar;
    public Rect saveSlotsNoMenuPpal;
    public Rect saveSlotsMenuPpal;
    public Rect saveSlotsConfirmar;
    public Rect saveSlotsDraw;
	/// <summary>
	/// An int gap kept apart from the slot rects, so slot spacing can change without editing any
	/// rect.
	/// </summary>
	public int saveSlotsHeightSeparation;

	public Rect ranuraNumeroTex;
	public Rect ranuraTex;
	public Rect saveSlotIcon;
	/// <summary>
	/// A second icon rect kept apart from saveSlotIcon, so the two icons can be placed
	/// independently.
	/// </summary>
	public Rect saveSlotIconForHard;
	public Rect saveSlotDifficulty;
	
	public Rect menuCGMisionNumeroX;
	public Rect menuCGMisionNumeroXText;
	public Rect menuCGRanuraVacia;
	public Rect menuCGPregunta;
	public Rect saveSiTex;
    public Rect saveNoTex;
    
    /// <summary>
    /// Margin variants of the yes and no rects sit alongside the plain ones; changing saveSiTex or
    /// saveNoTex does not move these.
    /// </summary>
    public Rect saveSiTexMargin;
    public Rect saveNoTexMargin;
    
	//	Menu de las misiones
	public Rect missionGroupRect;
	public Vector2 missionBackgroundPosition;
	public Vector2 missionBackgroundSize;
	public Vector2 missionTitlePosition;
	public Vector2 missionTitleSize;
	public Vector2 missionTextPosition;
	public Vector2 missionTextSize;
	public Vector2 desafioTextPosition;
	public Vector2 desafioTextSize;
	
	//	Vars del menu principal
	public Vector2 mainBackgroundPosition;
	public Vector2 mainBackgroundSize;
	
	public Rect protasTexRect;
	public Rect tituloTexRect;
	public Rect cintilloTexRect;
	public Rect menuPrincipalCargandoEmpezarRect;
	/// <summary>
	/// The main menu buttons have two full sets of four rects, Normal and Continuar. The same four
	/// buttons can therefore sit in different places depending on which set is read, and editing
	/// one set leaves the other unchanged.
	/// </summary>
	public Rect menuPrincipalNormalNuevaPartida;
	public Rect menuPrincipalNormalContinuar;
	public Rect menuPrincipalNormalCreditos;
	public Rect menuPrincipalNormalExtras;
	public Rect menuPrincipalContinuarNuevaPartida;
	public Rect menuPrincipalContinuarContinuar;
	public Rect menuPrincipalContinuarCreditos;
	public Rect menuPrincipalContinuarExtras;
	
	public Rect menuPrincipalDifficultyTitle;
	public Rect menuPrincipalDifficultyNormalText;
	public Rect menuPrincipalDifficultyNormalImage;
	public Rect menuPrincipalDifficultyHardText;
	public Rect menuPrincipalDifficultyHardImage;
	public Rect difficultyBackgroundRect;
	
	public Rect extrasBackgroundRect;
	public Rect extrasTitleRect;
	public Rect extrasTextRect;
	public Rect extrasButtonRect;
	public Rect extrasOvaTextRect;
	public Rect extrasEpisodeTextRect;
	/// <summary>
	/// Four fixed button rects, one per button, unlike the action menu's per-count layouts.
	/// </summary>
	public Rect extrasButton1PositionRect;
	public Rect extrasButton2PositionRect;
	public Rect extrasButton3PositionRect;
	public Rect extrasButton4PositionRect;
	
	//	Rects para los Escudos de Turnos
	public Vector2 turnShieldPosition;
	public Vector2 turnShieldSize;
	public Rect turnImageBGRect;
	public Rect turnLabelRect;
	public Rect turnStringRect;
	
	//	Rects para la ventana de votacion
	public Rect voteBackgroundRect;
	public Rect voteCintilloRect;
	public Rect voteTextRect;
	public Rect voteAcceptRect;
	public Rect voteCancelRect;
	public Rect voteMiniDolianRect;
	
	/// <summary>
	/// A virtual method with an empty body, so calling it on this class has no effect unless a
	/// subclass overrides it.
	/// </summary>
	public virtual void Main() {
	
	}
}
