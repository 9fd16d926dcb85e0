/*
 * Supplies every screen rectangle, position and size that the AR menus use, for a 1136 by 640
 * layout. 1136/640 is about 1.775, close to 16:9's 1.778. All the work happens in the
 * parameterless constructor, which assigns fields inherited from ARMenusBase in pixel units. Many
 * pairs put a group rect in screen coordinates and then give a box rect or child positions
 * starting at 0,0 inside it. Nothing here is computed at run time, so moving one element means
 * checking the numbers of its neighbours by hand.
 */
using UnityEngine;

[System.Serializable]
public class ARMenus16x9 : ARMenusBase
{
	/// <summary>
	/// Assigns all layout values once per instance; there is no other method, and no field is
	/// derived from another, so changing screenSize does not rescale anything else.
	/// </summary>
	public ARMenus16x9()
	{
		// screen
		screenRect = new Rect(0,0,1136,640);
		screenSize = new Vector2(1136, 640);
		
		// the background and hud
		hudMenuPosition = new Vector2(10, 10);
		// A 10 pixel margin plus this 110 width puts the turn button's x at 130, leaving a 10
		// pixel gap between the two HUD buttons.
		hudMenuSize = new Vector2(110, 110);
		
		hudTurnPosition = new Vector2(130, 10);
		hudTurnSize = new Vector2(110, 110);
		
		// 1016+84 = 1100 and 548+84 = 632, so the button sits 36 pixels from the right edge and 8
		// from the bottom. That matches the row of barStatsGroupRect, which also starts at y 548
		// and is 84 tall.
		hudNextUnitPosition = new Vector2(1016, 548);
		hudNextUnitSize = new Vector2(84, 84);
		hudNextUnitMargin = 30;
		
		// The box inside is 740 of the group's 960 width, and the name text starts at x 220, just
		// past the 210-wide portrait column.
		barNameGroupRect = new Rect(0, 500, 960, 60);
		barNameBoxRect = new Rect(0, 0, 740, 60);
		barNamePosition = new Vector2(220, 6);
		barNameSize = new Vector2(200, 48);
		barLevelPosition = new Vector2(420, 6);
		barLevelSize = new Vector2(100, 48);
		
		barConditionsGroupRect = new Rect(520, 16, 400, 40);
		barConditionMarginX = 30;
		barConditionY = 0;
		barConditionSize = new Vector2(26, 26);
		
		barStatsGroupRect = new Rect(0, 548, 920, 84);
		barStatsBoxRect = new Rect(0, 0, 920, 84);
		
		// The stat labels step by 120 on the row at y 40, from 220 through 700. Each matching
		// value further down sits 60 to the right of its label, for example 220 to 280 and 700 to
		// 760.
		barVitalityTextPosition = new Vector2(220, 10);
		barVitalityTextSize = new Vector2(60, 48);
		barVitalityBoxPosition = new Vector2(280, 20);
		barVitalityBoxSize = new Vector2(330, 20);
		barVitalityValuePosition = new Vector2(500, 6);
		barVitalityValueSize = new Vector2(100, 48);
		
		barExpTextPosition = new Vector2(620, 10);
		barExpTextSize = new Vector2(60, 48);
		
		barMaeTextPosition = new Vector2(220, 40);
		barMaeTextSize = new Vector2(60, 40);
		barDesTextPosition = new Vector2(340, 40);
		barDesTextSize = new Vector2(60, 40);
		barResTextPosition = new Vector2(460, 40);
		barResTextSize = new Vector2(60, 40);
		barVelTextPosition = new Vector2(580, 40);
		barVelTextSize = new Vector2(60, 40);
		barParTextPosition = new Vector2(700, 40);
		barParTextSize = new Vector2(60, 40);

		barExpValuePosition = new Vector2(680, 10);
		barExpValueSize = new Vector2(160, 48);

		barMaeValuePosition = new Vector2(280, 40);
		barMaeValueSize = new Vector2(60, 40);
		barDesValuePosition = new Vector2(400, 40);
		barDesValueSize = new Vector2(60, 40);
		barResValuePosition = new Vector2(520, 40);
		barResValueSize = new Vector2(60, 40);
		barVelValuePosition = new Vector2(640, 40);
		barVelValueSize = new Vector2(60, 40);
		barParValuePosition = new Vector2(760, 40);
		barParValueSize = new Vector2(60, 40);
		
		// The portrait spans y 380 to 640, reaching the bottom edge of the 640-high screen.
		barPortraitPosition = new Vector2(0, 380);
		barPortraitSize = new Vector2(210, 260);
		
		buttonAcceptPosition = new Vector2(324, 370);
		buttonAcceptSize = new Vector2(110, 110);
		buttonCancelPosition = new Vector2(698, 370);
		buttonCancelSize = new Vector2(110, 110);
		
		// 172 + 792 + 172 = 1136, so the combat panel is centred horizontally.
		combatGroupRect = new Rect(172, 160, 792, 276);
		combatBoxRect = new Rect(0, 0, 792, 276);
		
		combatPortraitLeftPosition = new Vector2(0, 6);
		combatPortraitLeftSize = new Vector2(210, 260);
		// With x at 792 and a negative width of 210, this rect covers x 582 to 792 and ends at the
		// box's right edge. The left portrait covers 0 to 210.
		combatPortraitRightPosition = new Vector2(792, 6);
		combatPortraitRightSize = new Vector2(-210, 260);
		
		combatAtackerNamePosition = new Vector2(140, 16);
		combatAtackerNameSize = new Vector2(200, 48);
		combatVSPosition = new Vector2(340, 16);
		combatVSSize = new Vector2(120, 48);
		combatDefenderNamePosition = new Vector2(460, 16);
		combatDefenderNameSize = new Vector2(200, 48);
		combatValuesSize = new Vector2(120, 48);
		// The attacker values (x 220), the labels (x 340) and the defender values (x 460) make
		// three 120-wide columns, and their rows step by 40 from y 60 to 220.
		combatAtackerVitalityValuePosition = new Vector2(220, 60);
		combatAtackerAtacksValuePosition = new Vector2(220, 100);
		combatAtackerDamageValuePosition = new Vector2(220, 140);
		combatAtackerPossibilityValuePosition = new Vector2(220, 180);
		combatAtackerCriticValuePosition = new Vector2(220, 220);
		
		combatTextsSize = new Vector2(120, 48);
		combatVitalityTextPosition = new Vector2(340, 60);
		combatAtacksTextPosition = new Vector2(340, 100);
		combatDamageTextPosition = new Vector2(340, 140);
		combatPossibilityTextPosition = new Vector2(340, 180);
		combatCriticTextPosition = new Vector2(340, 220);
		
		combatDefenderVitalityValuePosition = new Vector2(460, 60);
		combatDefenderAtacksValuePosition = new Vector2(460, 100);
		combatDefenderDamageValuePosition = new Vector2(460, 140);
		combatDefenderPossibilityValuePosition = new Vector2(460, 180);
		combatDefenderCriticValuePosition = new Vector2(460, 220);
		
		healGroupRect = new Rect(172, 160, 792, 276);
		healBoxRect = new Rect(0, 0, 792, 276);
		
		healPortraitLeftPosition = new Vector2(0, 6);
		healPortraitLeftSize = new Vector2(210, 260);
		healPortraitRightPosition = new Vector2(792, 6);
		healPortraitRightSize = new Vector2(-210, 260);

		// The heal target text and healBarBoxPosition share x 244 and width 320, so the bar lines
		// up under the text, spanning 244 to 564.
		healToPosition = new Vector2(244, 60);
		healToSize = new Vector2(320, 48);
		
		healVitalityTextPosition = new Vector2(284, 150);
		healVitalityTextSize = new Vector2(80, 48);
		healVitalityCurrentValuePosition = new Vector2(364, 150);
		healVitalityCurrentValueSize = new Vector2(80, 48);
		healVitalityPlusValuePosition = new Vector2(444, 150);
		healVitalityPlusValueSize = new Vector2(80, 48);
		healBarBoxPosition = new Vector2(244, 120);
		healBarBoxSize = new Vector2(320, 20);
		
		// 88 + 960 + 88 = 1136 centres these 960-wide banners; the defeat and challenge images
		// reuse the same numbers.
		victoryImagePosition = new Vector2(88, 240);
		victoryImageSize = new Vector2(960, 160);
		
		defeatedImagePosition = new Vector2(88, 240);
		defeatedImageSize = new Vector2(960, 160);
		
		// 398 + 338 leaves 400 on the right, which is within two pixels of centred. The options,
		// settings and save groups use the same x and width.
		defeatedMenuGroupRect = new Rect(398, 140, 338, 354);
		defeatedMenuImageSize = new Vector2(338, 354);
		
		challengeImagePosition = new Vector2(88, 240);
		challengeImageSize = new Vector2(960, 160);
		
		// credits
		creditsBackgroundRect = new Rect(0, 0, 1136, 640);
		// The credits view covers only the left 560 pixels of the full-screen background.
		creditsViewArea = new Rect(0, 0, 560, 640);
		creditsInitialOffset = 200;
		creditsLogoOrigin = new Vector2(60, 0);
		creditsLogoSize = new Vector2(460, 200);
		creditsTextOrigin = new Vector2(0, 520);
		creditsTextHeight = 2600;
		
		
		// dialogs
		darkBackgroundRect = new Rect(0, 0, 1136, 640);
		
		// Messages wrap at 500 pixels, and 40 pixels of padding on each side make the box at most
		// 580 wide.
		messageMaxWidth = 500;
		messageScreenSize = new Vector2(1136, 640);
		messagePaddingX = 40;
		messagePaddingY = 40;
		
		// actions menu
		actionsButtonSize = new Vector2(110, 110);
		actionsScreenSize = new Vector2(1136, 640);
		
		// Each multi-button layout's size is the bounding box of its 110-square buttons. For two
		// buttons, 160 + 110 = 270. For three, 200 + 110 = 310 wide and 60 + 110 = 170 tall, with
		// the middle button raised to y 0.
		actions1ButtonSize = new Vector2(110, 220);
		actions1ButtonPosition1 = new Vector2(0, 0);
		
		actions2ButtonSize = new Vector2(270, 110);
		actions2ButtonPosition1 = new Vector2(0, 0);
		actions2ButtonPosition2 = new Vector2(160, 0);

		actions3ButtonSize = new Vector2(310, 170);
		actions3ButtonPosition1 = new Vector2(0, 60);
		actions3ButtonPosition2 = new Vector2(100, 0);
		actions3ButtonPosition3 = new Vector2(200, 60);

		// For four buttons, 270 + 110 = 380 and 80 + 110 = 190. The two inner buttons sit at y 0
		// and the outer ones drop by 80.
		actions4ButtonSize = new Vector2(380, 190);
		actions4ButtonPosition1 = new Vector2(0, 80);
		actions4ButtonPosition2 = new Vector2(80, 0);		
		actions4ButtonPosition3 = new Vector2(190, 0);		
		actions4ButtonPosition4 = new Vector2(270, 80);
		
		// help
		helpImagePosition = new Vector2(88, 0);
		helpImageSize = new Vector2(960, 640);
		helpPreviousPosition = new Vector2(14, 300);
		helpPreviousSize = new Vector2(40, 38);
		helpNextPosition = new Vector2(1082, 300);
		helpNextSize = new Vector2(40, 38);
		helpCancelPosition = new Vector2(1076, 8);
		helpCancelSize = new Vector2(50, 50);
		
		helpButtonMargin = 40;
		
		// options
		optionsGroupRect = new Rect(398, 20, 338, 540);
		
		optionsBackgroundPosition = new Vector2(0, 0);
		optionsBackgroundForgeSize = new Vector2(338, 480);
		optionsBackgroundMapSize = new Vector2(338, 540);

		optionsLabelsSize = new Vector2(280, 80);
		optionsTitlePosition = new Vector2(30, 16);		

		// Button tops step by 72 while labels are 80 tall, so neighbours overlap by 8 pixels. The
		// sixth button ends at 448 + 80 = 528, inside the 540-high map background.
		optionsButtonPosition1 = new Vector2(30, 88);
		optionsButtonPosition2 = new Vector2(30, 160);
		optionsButtonPosition3 = new Vector2(30, 232);
		optionsButtonPosition4 = new Vector2(30,304);
		optionsButtonPosition5 = new Vector2(30, 376);
		optionsButtonPosition6 = new Vector2(30, 448);
	
		optionsHelpButtonPosition = new Vector2(88, 160);
		optionsHelpButtonSize = new Vector2(256, 256);
		// 88 + (256 - 120) / 2 = 156, which centres the help label under its 256-wide button.
		optionsHelpTextPosition = new Vector2(156, 360);
		optionsHelpTextSize = new Vector2(120, 80);
		optionsWebButtonPosition = new Vector2(808, 160);
		optionsWebButtonSize = new Vector2(256, 256);
		optionsWebTextPosition = new Vector2(872, 360);
		optionsWebTextSize = new Vector2(120, 80);

		settingsGroupRect = new Rect(398, 20, 338, 480);
		settingsTitlePosition = new Vector2(30, 16);
		settingsLabelButtonsSize = new Vector2(280, 80);
		settingsMusicTextPosition = new Vector2(30, 80);
		settingsFXTextPosition = new Vector2(30, 220);		
		settingsCancelTextPosition = new Vector2(30, 376);		
		settingsBackgroundPosition = new Vector2(0, 0);
		settingsBackgroundSize = new Vector2(338, 480);
		settingsVolumeIconSize = new Vector2(30, 30);
		settingsVolumeSize = new Vector2(230, 46);
		settingsVolumeIcon1xPosition = 40;
		settingsVolumeIcon2xPosition = 260;
		settingsVolumeMusicPosition = new Vector2(50, 160);
		settingsVolumeFXPosition = new Vector2(50, 300);
		settingsVolumeIconMorePositionY = 50;
		
		saveGroupRect = new Rect(398, 20, 338, 480);
		saveBackgroundPosition = new Vector2(0,0);
		saveBackgroundSize = new Vector2(338,480);
		saveTipoMenuString = new Rect(30,16,280,80);
		saveCancelar = new Rect(30,376,280,80);
		// Slots drawn 100 apart with a height of 78 have tops at 0, 100 and 200, so the last one
		// ends at 278, exactly this rect's height.
		saveSlotsNoMenuPpal = new Rect(26,100,282,278);
		saveSlotsMenuPpal = new Rect(40,200,282,278);
		saveSlotsConfirmar = new Rect(0,0,282,200);
		saveSlotsDraw = new Rect(0,0,282,78);
		saveSlotsHeightSeparation = 100;
		ranuraNumeroTex = new Rect(0,0,56,78); // offset despues del bg = 56
		// Starting at 56 with width 226, this reaches 282, the full width of saveSlotsDraw.
		ranuraTex = new Rect(56,0,226,78);
		saveSlotIcon = new Rect(240,24,32,32);
		saveSlotIconForHard = new Rect(240,6,32,32);
		saveSlotDifficulty = new Rect(240,40,32,32);
		menuCGMisionNumeroX = new Rect(68,10,160,32); // offset despues de la ranura = 12
		menuCGMisionNumeroXText = new Rect(68,40,160,32); // offset despues de la ranura = 12
		menuCGRanuraVacia = new Rect(68,24,160,32);
		menuCGPregunta = new Rect(88,0,160,44);
		saveSiTex = new Rect(60,44,102,30);
		saveNoTex = new Rect(180,44,78,30);
		saveSiTexMargin = new Rect(40,40,0,40);
		saveNoTexMargin = new Rect(0,40,40,40);
		
		// misiones
		missionGroupRect = new Rect(168,200,800,220);
		missionBackgroundPosition = new Vector2(0, 0);
		missionBackgroundSize = new Vector2(800,220);
		missionTitlePosition = new Vector2(0,24);
		missionTitleSize = new Vector2(800, 60);
		missionTextPosition = new Vector2(0,60);
		missionTextSize = new Vector2(800, 100);

		desafioTextPosition = new Vector2(0,120);
		desafioTextSize = new Vector2(800, 100);

		
		// main
		mainBackgroundPosition = new Vector2(0,0);
		mainBackgroundSize = new Vector2(1136,640);
		protasTexRect = new Rect(420,140,574,498);
		tituloTexRect = new Rect(420,340,460,198);
		// This 364-wide strip on the left pairs with difficultyBackgroundRect and
		// extrasBackgroundRect, which start at x 364 and are 772 wide, filling the rest of the
		// 1136-pixel screen.
		cintilloTexRect = new Rect(0,0,364,640);
		menuPrincipalCargandoEmpezarRect = new Rect(20, 420, 360, 40);
		// In the normal layout the four main buttons step by 100 from y 160. The alternate layout
		// further down packs two at the top and two at the bottom, the last ending at 550 + 80 =
		// 630.
		menuPrincipalNormalNuevaPartida = new Rect(40,160,280,80);
		menuPrincipalNormalContinuar = new Rect(40,260,280,80);
		menuPrincipalNormalCreditos = new Rect(40,360,280,80);
		menuPrincipalNormalExtras = new Rect(40,460,280,80);
		menuPrincipalContinuarNuevaPartida = new Rect(40,50,280,80);
		menuPrincipalContinuarContinuar = new Rect(40,120,280,80);
		menuPrincipalContinuarCreditos = new Rect(40,480,280,80);
		menuPrincipalContinuarExtras = new Rect(40,550,280,80);
		
		menuPrincipalDifficultyTitle = new Rect(400,100,700,80);
		menuPrincipalDifficultyNormalText = new Rect(500,400,200,40);
		menuPrincipalDifficultyNormalImage = new Rect(550,260,110,110);
		menuPrincipalDifficultyHardText = new Rect(780,400,200,40);
		menuPrincipalDifficultyHardImage = new Rect(830,260,110,110);
		
		difficultyBackgroundRect = new Rect(364, 0, 772, 640);
		extrasBackgroundRect = new Rect(364, 0, 772, 640);
		extrasTitleRect = new Rect(400, 80, 700, 80);
		extrasTextRect = new Rect(400, 140, 700, 160);
		extrasButtonRect = new Rect(0, 0, 110, 110);
		extrasOvaTextRect = new Rect(0, 30, 110, 30);
		extrasEpisodeTextRect = new Rect(0, 50, 110, 30);
		// The four extras buttons step by 150 in x from 450, so the last one ends at 1010.
		extrasButton1PositionRect = new Rect(450, 330, 110, 110);
		extrasButton2PositionRect = new Rect(600, 330, 110, 110);
		extrasButton3PositionRect = new Rect(750, 330, 110, 110);
		extrasButton4PositionRect = new Rect(900, 330, 110, 110);

		// turn
		turnShieldPosition = new Vector2(668,120);
		turnShieldSize = new Vector2(354,354);
		// The background spans x 168 to 916, and the label and string rects are inset 20 pixels
		// from its left edge.
		turnImageBGRect = new Rect(168,260,748,128);
		turnLabelRect = new Rect(188,264,600,80);
		turnStringRect = new Rect(188,332,600,52);
		
		// vote menu
		voteBackgroundRect = new Rect(0, 170, 1136, 320);
		voteCintilloRect = new Rect(0,0, 1136, 320);
		voteTextRect = new Rect(500, 40, 500, 120);
		voteAcceptRect = new Rect(800, 170, 110, 110);		
		voteCancelRect = new Rect(600, 170, 110, 110);		
		voteMiniDolianRect = new Rect(200, 100, 282, 400);
	}
}
