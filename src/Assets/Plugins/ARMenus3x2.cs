using System;
using UnityEngine;

[Serializable]
public class ARMenus3x2 : ARMenusBase
{
	public ARMenus3x2()
	{
		// Every other value assumes this 960 by 640 (3:2) reference. The 960 and 640 literals
		// repeated below (dark background, credits, message, actions, help, images) must change
		// with it.
		this.screenRect = new Rect(0f, 0f, 960f, 640f); // screen rect
		this.screenSize = new Vector2(960f, 640f);

		// HUDs
		this.hudMenuPosition = new Vector2(10f, 10f);
		this.hudMenuSize = new Vector2(110f, 110f);
		// x 130 = 10 + 110 + 10, which keeps the same 10 gap after the menu HUD as before it.
		this.hudTurnPosition = new Vector2(130f, 10f);
		this.hudTurnSize = new Vector2(110f, 110f);
		// Shares y 548 and height 84 with the stats bar group.
		this.hudNextUnitPosition = new Vector2(840f, 548f);
		this.hudNextUnitSize = new Vector2(84f, 84f);
		this.hudNextUnitMargin = 30;

		// Bar
		this.barNameGroupRect = new Rect(0f, 500f, 960f, 60f); // bar name: group world rect
		this.barNameBoxRect = new Rect(0f, 0f, 740f, 60f); // bar name: background box world rect
		this.barNamePosition = new Vector2(220f, 6f); // bar name: name local position
		this.barNameSize = new Vector2(200f, 48f); // bar name: name local size
		this.barLevelPosition = new Vector2(420f, 6f); // bar name: level local position
		this.barLevelSize = new Vector2(100f, 48f); // bar name: level local size

		this.barConditionsGroupRect = new Rect(520f, 16f, 400f, 40f); // bar conditions: group world rect
		this.barConditionMarginX = 30;
		this.barConditionY = 0;
		this.barConditionSize = new Vector2(26f, 26f);

		this.barStatsGroupRect = new Rect(0f, 548f, 920f, 84f); // bar stats: group world rect
		this.barStatsBoxRect = new Rect(0f, 0f, 920f, 84f); // bar stats: background box world rect
		this.barVitalityTextPosition = new Vector2(220f, 10f); // bar stats: vitality text local position
		this.barVitalityTextSize = new Vector2(60f, 48f); // bar stats: vitality text local size
		this.barVitalityBoxPosition = new Vector2(280f, 20f); // bar stats: vitality box local position
		this.barVitalityBoxSize = new Vector2(330f, 20f); // bar stats: vitality box local size
		this.barVitalityValuePosition = new Vector2(500f, 6f); // bar stats: vitality value local position
		this.barVitalityValueSize = new Vector2(100f, 48f); // bar stats: vitality value local size

		this.barExpTextPosition = new Vector2(620f, 10f); // bar stats: exp text local position
		this.barExpTextSize = new Vector2(60f, 48f); // bar stats: exp text local size
		this.barMaeTextPosition = new Vector2(220f, 40f); // bar stats: mae text local position
		this.barMaeTextSize = new Vector2(60f, 40f); // bar stats: mae text local size
		this.barDesTextPosition = new Vector2(340f, 40f); // bar stats: des text local position
		this.barDesTextSize = new Vector2(60f, 40f); // bar stats: des text local size
		this.barResTextPosition = new Vector2(460f, 40f); // bar stats: res text local position
		this.barResTextSize = new Vector2(60f, 40f); // bar stats: res text local size
		this.barVelTextPosition = new Vector2(580f, 40f); // bar stats: vel text local position
		this.barVelTextSize = new Vector2(60f, 40f); // bar stats: vel text local size
		this.barParTextPosition = new Vector2(700f, 40f); // bar stats: par text local position
		this.barParTextSize = new Vector2(60f, 40f); // bar stats: par text local size

		// Exp value follows its 60-wide label: 620 + 60 = 680.
		this.barExpValuePosition = new Vector2(680f, 10f); // bar stats: exp value local position
		this.barExpValueSize = new Vector2(160f, 48f); // bar stats: exp value local size
		// Each stat value sits right after its 60-wide label (text x + 60, so 220 becomes 280).
		// Each label and value pair steps 120: mae 220, des 340, res 460, vel 580, par 700.
		this.barMaeValuePosition = new Vector2(280f, 40f); // bar stats: mae value local position
		this.barMaeValueSize = new Vector2(60f, 40f); // bar stats: mae value local size
		this.barDesValuePosition = new Vector2(400f, 40f); // bar stats: des value local position
		this.barDesValueSize = new Vector2(60f, 40f); // bar stats: des value local size
		this.barResValuePosition = new Vector2(520f, 40f); // bar stats: res value local position
		this.barResValueSize = new Vector2(60f, 40f); // bar stats: res value local size
		this.barVelValuePosition = new Vector2(640f, 40f); // bar stats: vel value local position
		this.barVelValueSize = new Vector2(60f, 40f); // bar stats: vel value local size
		this.barParValuePosition = new Vector2(760f, 40f); // bar stats: par value local position
		this.barParValueSize = new Vector2(60f, 40f); // bar stats: par value local size

		// 380 + 260 = 640, so the portrait's bottom meets the screen height.
		this.barPortraitPosition = new Vector2(0f, 380f); // bar portrait: local position
		this.barPortraitSize = new Vector2(210f, 260f); // bar portrait: local size

		this.buttonAcceptPosition = new Vector2(236, 370);
		this.buttonAcceptSize = new Vector2(110, 110);
		this.buttonCancelPosition = new Vector2(610, 370);
		this.buttonCancelSize = new Vector2(110, 110);

		// Combat
		this.combatGroupRect = new Rect(84f, 160f, 792f, 276f); // combat: group world rect
		this.combatBoxRect = new Rect(0f, 0f, 792f, 276f); // combat: background box world rect
		this.combatPortraitLeftPosition = new Vector2(0f, 6f); // combat: left portrait local position
		this.combatPortraitLeftSize = new Vector2(210f, 260f); // combat: left portrait local size
		this.combatPortraitRightPosition = new Vector2(792f, 6f); // combat: right portrait local position
		// Negative width paired with the x of 792 above: 792 + (-210) = 582, so this portrait
		// spans 582 to 792, the last 210 units of the 792-wide box. Sign and position must change
		// together.
		this.combatPortraitRightSize = new Vector2(-210f, 260f); // combat: right portrait local size
		// The name row uses the same column edges: attacker 140–340, versus 340–460, defender
		// 460–660.
		this.combatAtackerNamePosition = new Vector2(140f, 16f); // combat: atacker name local position
		this.combatAtackerNameSize = new Vector2(200f, 48f); // combat: atacker name local size
		this.combatVSPosition = new Vector2(340f, 16f); // combat: versus local position
		this.combatVSSize = new Vector2(120f, 48f); // combat: versus local size
		this.combatDefenderNamePosition = new Vector2(460f, 16f); // combat: defender name local position
		this.combatDefenderNameSize = new Vector2(200f, 48f); // combat: defender name local size
		this.combatValuesSize = new Vector2(120f, 48f); // combat: all the combat values local size
		// Three 120-wide columns: attacker values 220–340, texts 340–460, defender values 460–580.
		// Rows step 40 from 60, and the last ends at 220 + 48 = 268, inside the 276 box height.
		this.combatAtackerVitalityValuePosition = new Vector2(220f, 60f); // combat: atacker vitality value local position
		this.combatAtackerAtacksValuePosition = new Vector2(220f, 100f); // combat: atacker atacks value local position
		this.combatAtackerDamageValuePosition = new Vector2(220f, 140f); // combat: atacker damage value local position
		this.combatAtackerPossibilityValuePosition = new Vector2(220f, 180f); // combat: atacker possibility value local position
		this.combatAtackerCriticValuePosition = new Vector2(220f, 220f); // combat: atacker critic value local position
		this.combatTextsSize = new Vector2(120f, 48f); // combat: all the combat texts local size
		this.combatVitalityTextPosition = new Vector2(340f, 60f); // combat: vitality text local position
		this.combatAtacksTextPosition = new Vector2(340f, 100f); // combat: atacks text local position
		this.combatDamageTextPosition = new Vector2(340f, 140f); // combat: damage text local position
		this.combatPossibilityTextPosition = new Vector2(340f, 180f); // combat: possibility text local position
		this.combatCriticTextPosition = new Vector2(340f, 220f); // combat: critic text local position
		this.combatDefenderVitalityValuePosition = new Vector2(460f, 60f); // combat: defender vitality value local position
		this.combatDefenderAtacksValuePosition = new Vector2(460f, 100f); // combat: defender atacks value local position
		this.combatDefenderDamageValuePosition = new Vector2(460f, 140f); // combat: defender damage value local position
		this.combatDefenderPossibilityValuePosition = new Vector2(460f, 180f); // combat: defender possibility value local position
		this.combatDefenderCriticValuePosition = new Vector2(460f, 220f); // combat: defender critic value local position

		// Heal Range
		this.healGroupRect = new Rect(84f, 160f, 792f, 276f); // heal range: group world rect
		this.healBoxRect = new Rect(0f, 0f, 792f, 276f); // heal range: background box world rect
		this.healPortraitLeftPosition = new Vector2(0f, 6f); // heal range: left portrait local position
		this.healPortraitLeftSize = new Vector2(210f, 260f); // heal range: left portrait local size
		this.healPortraitRightPosition = new Vector2(792f, 6f); // heal range: right portrait local position
		// Same pair as the combat right portrait: 792 - 210 = 582, so it spans 582 to 792 inside
		// the heal box.
		this.healPortraitRightSize = new Vector2(-210f, 260f); // heal range: right portrait local size
		this.healToPosition = new Vector2(244f, 60f); // heal range: will heal local position
		this.healToSize = new Vector2(320f, 48f); // heal range: will heal local size
		// Heal vitality text, current value and plus value are three 80-wide cells laid end to
		// end: 284–364, 364–444, 444–524.
		this.healVitalityTextPosition = new Vector2(284, 150);
		this.healVitalityTextSize = new Vector2(80, 48);
		this.healVitalityCurrentValuePosition = new Vector2(364, 150);
		this.healVitalityCurrentValueSize = new Vector2(80, 48);
		this.healVitalityPlusValuePosition = new Vector2(444, 150);
		this.healVitalityPlusValueSize = new Vector2(80, 48);
		// Same 244 to 564 span as the heal-to label above.
		this.healBarBoxPosition = new Vector2(244f, 120f); // heal range: vitality box local position
		this.healBarBoxSize = new Vector2(320f, 20f); // heal range: vitality box local size

		// Victory
		this.victoryImagePosition = new Vector2(0, 240);
		this.victoryImageSize = new Vector2(960, 160);
		// Defeated
		this.defeatedImagePosition = new Vector2(0, 240);
		this.defeatedImageSize = new Vector2(960, 160);
		this.defeatedMenuGroupRect = new Rect(310f, 140f, 338f, 354f); // defeated: menu group world rect
		this.defeatedMenuImageSize = new Vector2(338f, 354f); // defeated: menu image local size

		// Challenge
		this.challengeImagePosition = new Vector2(0, 240);
		this.challengeImageSize = new Vector2(960, 160);

		// Credits
		this.creditsBackgroundRect = new Rect(0, 0, 960, 640);
		this.creditsViewArea = new Rect(0, 0, 560, 640);
		this.creditsInitialOffset = 200;
		// The logo is centred in the 560-wide view area: 60 + 460 + 60 = 560.
		this.creditsLogoOrigin = new Vector2 (60, 0);
		this.creditsLogoSize = new Vector2 (460, 200);
		this.creditsTextOrigin = new Vector2 (0, 520);
		this.creditsTextHeight = 2600;

		// Dark Background
		this.darkBackgroundRect = new Rect(0f, 0f, 960f, 640f); // dark background: world rect

		// Message
		this.messageMaxWidth = 500;
		this.messageScreenSize = new Vector2 (960, 640);
		this.messagePaddingX = 40;
		this.messagePaddingY = 40;

		// Actions
		this.actionsButtonSize = new Vector2(110, 110);
		this.actionsScreenSize = new Vector2(960, 640);
		this.actions1ButtonSize = new Vector2(110, 220);
		this.actions1ButtonPosition1 = new Vector2(0, 0);
		// Each actionsN size is the bounding box of its 110 by 110 buttons: 160 + 110 = 270 wide.
		this.actions2ButtonSize = new Vector2(270, 110);
		this.actions2ButtonPosition1 = new Vector2(0, 0);
		this.actions2ButtonPosition2 = new Vector2(160, 0);
		// 200 + 110 = 310 wide and 60 + 110 = 170 tall for the three positions below.
		this.actions3ButtonSize = new Vector2(310, 170);
		this.actions3ButtonPosition1 = new Vector2(0, 60);
		this.actions3ButtonPosition2 = new Vector2(100, 0);
		this.actions3ButtonPosition3 = new Vector2(200, 60);
		// 270 + 110 = 380 wide and 80 + 110 = 190 tall for the four positions below.
		this.actions4ButtonSize = new Vector2(380, 190);
		this.actions4ButtonPosition1 = new Vector2(0, 80);
		this.actions4ButtonPosition2 = new Vector2(80, 0);
		this.actions4ButtonPosition3 = new Vector2(190, 0);
		this.actions4ButtonPosition4 = new Vector2(270, 80);

		// Help
		this.helpImagePosition = new Vector2(0,0);
		this.helpImageSize = new Vector2(960,640);
		// The previous and next arrows mirror each other: 14 from the left edge, and 960 - (906 +
		// 40) = 14 from the right.
		this.helpPreviousPosition = new Vector2(14,300);
		this.helpPreviousSize = new Vector2(40,38);
		this.helpNextPosition = new Vector2(906,300);
		this.helpNextSize = new Vector2(40,38);
		this.helpCancelPosition = new Vector2(900,8);
		this.helpCancelSize = new Vector2(50,50);
		this.helpButtonMargin = 40;

		// Options
		this.optionsGroupRect = new Rect(310f, 20f, 338f, 540f); // pause options: group world rect
		this.optionsBackgroundPosition = new Vector2(0, 0);
		this.optionsBackgroundForgeSize = new Vector2(338, 480);
		this.optionsBackgroundMapSize = new Vector2(338, 540);
		this.optionsLabelsSize = new Vector2(280, 80);
		this.optionsTitlePosition = new Vector2(30, 16);
		// Rows step by 72. In the 480-tall forge background only positions 1 to 5 end inside it
		// (376 + 80 = 456). Position 6 ends at 528, inside only the 540-tall map background.
		this.optionsButtonPosition1 = new Vector2(30, 88);
		this.optionsButtonPosition2 = new Vector2(30, 160);
		this.optionsButtonPosition3 = new Vector2(30, 232);
		this.optionsButtonPosition4 = new Vector2(30, 304);
		this.optionsButtonPosition5 = new Vector2(30, 376);
		this.optionsButtonPosition6 = new Vector2(30, 448);
		this.optionsHelpButtonPosition = new Vector2(40, 160);
		this.optionsHelpButtonSize = new Vector2(256, 256);
		this.optionsHelpTextPosition = new Vector2(108, 360);
		this.optionsHelpTextSize = new Vector2(120, 80);
		this.optionsWebButtonPosition = new Vector2(680, 160);
		this.optionsWebButtonSize = new Vector2(256, 256);
		this.optionsWebTextPosition = new Vector2(744, 360);
		this.optionsWebTextSize = new Vector2(120, 80);

		// Settings
		this.settingsGroupRect = new Rect (310f, 20f, 338f, 480f);
		this.settingsTitlePosition = new Vector2(30, 16);
		this.settingsLabelButtonsSize = new Vector2(280, 80);
		this.settingsMusicTextPosition = new Vector2(30, 80);
		this.settingsFXTextPosition = new Vector2(30, 220);
		this.settingsCancelTextPosition = new Vector2(30, 376);
		this.settingsBackgroundPosition = new Vector2(0, 0);
		this.settingsBackgroundSize = new Vector2(338, 480);
		this.settingsVolumeIconSize = new Vector2(30, 30);
		this.settingsVolumeSize = new Vector2(230, 46);
		this.settingsVolumeIcon1xPosition = 40;
		this.settingsVolumeIcon2xPosition = 260;
		this.settingsVolumeMusicPosition = new Vector2(50, 160);
		this.settingsVolumeFXPosition = new Vector2(50, 300);
		this.settingsVolumeIconMorePositionY = 50;

		// Save
		this.saveGroupRect = new Rect (310f, 20f, 338f, 480f);
		this.saveBackgroundPosition = new Vector2(0, 0);
		this.saveBackgroundSize = new Vector2(338, 480);
		// Same title position and 280 by 80 label size as the options and settings titles. The
		// cancel rect below shares y 376 with options button 5 and the settings cancel text.
		this.saveTipoMenuString = new Rect(30, 16, 280, 80);
		this.saveCancelar = new Rect(30, 376, 280, 80);
		// Three slots fit exactly: with a 78-high slot and a step of 100, the third starts at 200
		// and ends at 278, this rect's height.
		this.saveSlotsNoMenuPpal = new Rect(26, 100, 282, 278);
		this.saveSlotsMenuPpal = new Rect(40, 200, 282, 278);
		this.saveSlotsConfirmar = new Rect(0, 0, 282, 200);
		this.saveSlotsDraw = new Rect(0, 0, 282, 78);
		// Step between slots, 22 more than the 78 slot height. With a step above 100, 2 × step +
		// 78 exceeds the 278 slots height.
		this.saveSlotsHeightSeparation = 100;

		// The number part and the slot part split the 282 slot width: 56 + 226 = 282.
		ranuraNumeroTex = new Rect (0, 0, 56, 78);
		ranuraTex = new Rect (56, 0, 226, 78);

		// Icons sit inside the 282 by 78 slot: 240 + 32 = 272 across. The hard icon at y 6 and the
		// difficulty icon at y 40 stack as 6–38 and 40–72.
		saveSlotIcon = new Rect (240, 24, 32, 32);
		saveSlotIconForHard = new Rect (240, 6, 32, 32);
		saveSlotDifficulty = new Rect (240, 40, 32, 32);
		// Text starts at x 68, past the 56-wide number part of the slot.
		menuCGMisionNumeroX = new Rect (68, 10, 160, 32);
		menuCGMisionNumeroXText = new Rect (68, 40, 160, 32);
		menuCGRanuraVacia = new Rect (68, 24, 160, 32);

		menuCGPregunta = new Rect(88, 0, 160, 44);

		saveSiTex = new Rect (60, 44, 102, 30);
		saveNoTex = new Rect (180, 44, 78, 30);
		
		saveSiTexMargin = new Rect (40, 40, 0, 40);
		saveNoTexMargin = new Rect (0, 40, 40, 40);

		// Mission
		this.missionGroupRect = new Rect(80f, 200f, 800f, 220f);
		this.missionBackgroundPosition = new Vector2(0, 0);
		this.missionBackgroundSize = new Vector2(800, 220);
		this.missionTitlePosition = new Vector2(0, 24);
		this.missionTitleSize = new Vector2(800, 60);
		this.missionTextPosition = new Vector2(0, 60);
		this.missionTextSize = new Vector2(800, 100);
		this.desafioTextPosition = new Vector2(0, 120);
		this.desafioTextSize = new Vector2(800, 100);

		// Menu Principal
		this.mainBackgroundPosition = new Vector2(0, 0);
		this.mainBackgroundSize = new Vector2(960, 640);
		this.protasTexRect = new Rect(420, 140, 574, 498);
		this.tituloTexRect = new Rect(420, 340, 460, 198);
		this.cintilloTexRect = new Rect(0, 0, 364, 640);

		this.menuPrincipalCargandoEmpezarRect = new Rect (20, 420, 360, 40);

		// Buttons step 100 downward, and 40 + 280 = 320 keeps them inside the 364-wide cintillo.
		this.menuPrincipalNormalNuevaPartida = new Rect (40, 190, 280, 80);
		this.menuPrincipalNormalContinuar = new Rect (40, 290, 280, 80);
		this.menuPrincipalNormalCreditos = new Rect (40, 390, 280, 80);
		this.menuPrincipalNormalExtras = new Rect (40, 490, 280, 80);

		this.menuPrincipalContinuarNuevaPartida = new Rect (40, 50, 280, 80);
		this.menuPrincipalContinuarContinuar = new Rect (40, 120, 280, 80);
		this.menuPrincipalContinuarCreditos = new Rect (40, 480, 280, 80);
		this.menuPrincipalContinuarExtras = new Rect (40, 550, 280, 80);


		this.menuPrincipalDifficultyTitle = new Rect(360, 100, 600, 80);
		this.menuPrincipalDifficultyNormalText = new Rect(450, 400, 200, 40);
		this.menuPrincipalDifficultyNormalImage = new Rect(500, 260, 110, 110);
		this.menuPrincipalDifficultyHardText = new Rect(680, 400, 200, 40);
		this.menuPrincipalDifficultyHardImage = new Rect(730, 260, 110, 110);

		// Starts at x 364, where the 364-wide cintillo ends. The extras background uses the same
		// rect.
		this.difficultyBackgroundRect = new Rect(364, 0, 772, 640);

		this.extrasBackgroundRect = new Rect(364, 0, 772, 640);
		this.extrasTitleRect = new Rect(360, 80, 600, 80);
		this.extrasTextRect = new Rect(360, 140, 600, 160);

		this.extrasButtonRect = new Rect(0, 0, 110, 110);
		this.extrasOvaTextRect = new Rect(0, 30, 110, 30);
		this.extrasEpisodeTextRect = new Rect (0, 50, 110, 30);

		this.extrasButton1PositionRect = new Rect(400, 330, 110, 110);
		this.extrasButton2PositionRect = new Rect(540, 330, 110, 110);
		this.extrasButton3PositionRect = new Rect(680, 330, 110, 110); 
		this.extrasButton4PositionRect = new Rect(820, 330, 110, 110);

		this.turnShieldPosition = new Vector2(580, 120);
		this.turnShieldSize = new Vector2(354, 354);
		this.turnImageBGRect = new Rect (60, 260, 748, 128);
		this.turnLabelRect = new Rect (100, 264, 600, 80);
		this.turnStringRect = new Rect (100, 332, 600, 52);

		// Votación

		this.voteBackgroundRect = new Rect(0, 170, 960, 320);
		this.voteCintilloRect = new Rect(0, 0, 960, 320);
		this.voteTextRect = new Rect(420, 40, 500, 120);
		this.voteAcceptRect = new Rect(720, 170, 110, 110);
		this.voteCancelRect = new Rect(520, 170, 110, 110);
		this.voteMiniDolianRect = new Rect(120, 100, 282, 400);
	}
}
