using UnityEngine;

/*This class initializes all the UI coordinates for the 10:16 (1024x640) resolution */
[System.Serializable]
public class ARMenus16x10 : ARMenusBase
{
	
	/// <summary>
	/// Every value here is in pixels on the 1024x640 canvas. Positions marked as relative are
	/// offsets inside their group rect.
	/// </summary>
	public ARMenus16x10(){
		//------------------------------
		//	в x  Variables for HUD (Units, Terrain Information) В x
		//------------------------------
		screenRect = new Rect(0,0,1024,640);
		// Keep this equal to the size of screenRect.
		screenSize = new Vector2(1024,640);
		
		/*HUD Sidebars*/
		hudMenuPosition = new Vector2(10,10);
		hudMenuSize = new Vector2(110,110);
		// 10 + 110 + 10 = 130, so the turn button keeps the same 10-px gap from the menu button as
		// the menu button has from the edge.
		hudTurnPosition = new Vector2(130,10);
		hudTurnSize = new Vector2(110,110);
		
		/*Next Unit Button*/
		hudNextUnitPosition = new Vector2(904,548);
		// The button shares the stats bar's top (548) and height (84), and ends at 632, 8 px above
		// the bottom.
		hudNextUnitSize = new Vector2(84,84);
		hudNextUnitMargin = 30;
		
		/*Top Bar - Name, Level, Conditions*/
		barNameGroupRect = new Rect(0,500,960,60);
		barNameBoxRect = new Rect (0,0,740,60);
		barNamePosition = new Vector2(220,6);	// Rel to group
		barNameSize = new Vector2(200,48);
		barLevelPosition = new Vector2(420,6);	// Rel to group
		// The level label ends at 420 + 100 = 520, which is the x where the conditions group
		// begins.
		barLevelSize = new Vector2(100,48);

		/*Conditions*/
		barConditionsGroupRect = new Rect(520,16,400,40);
		barConditionMarginX = 30;
		barConditionY = 0;
		barConditionSize = new Vector2(26,26);
		
		/*Bottom Bar Position and Background size*/
		barStatsGroupRect = new Rect(0,548,920,84);
		barStatsBoxRect = new Rect(0,0,920,84);

		/*Frame 1 in Bottom Bar*/
		barVitalityTextPosition = new Vector2(220,10);
		barVitalityTextSize = new Vector2(60,48);
		barVitalityBoxPosition = new Vector2(280,20);
		barVitalityBoxSize = new Vector2(330,20);
		barVitalityValuePosition =new Vector2(500,6);
		barVitalityValueSize = new Vector2(100,48);
		
		/*Frame 2 in Bottom Bar*/
		barExpTextPosition = new Vector2(620,10);
		barExpTextSize = new Vector2(60,48);
		
		/*Frame 3 in Bottom Bar*/
		barMaeTextPosition = new Vector2(220,40);
		// Frame 3 labels are spaced 120 px apart, at 220, 340, 460, 580 and 700, each 60 wide.
		barMaeTextSize = new Vector2(60,40);
		barDesTextPosition = new Vector2(340,40);
		barDesTextSize = new Vector2(60,40);
		barResTextPosition = new Vector2(460,40);
		barResTextSize = new Vector2(60,40);
		barVelTextPosition = new Vector2(580,40);
		barVelTextSize = new Vector2(60,40);
		barParTextPosition = new Vector2(700,40);
		barParTextSize = new Vector2(60,40);

		/*Frame 2 and 3 values in Bottom Bar*/
		barExpValuePosition = new Vector2(680,10);
		barExpValueSize = new Vector2(160,48);
		// Each value sits 60 px right of its label: 220 to 280, 340 to 400, and so on up to 700 to
		// 760.
		barMaeValuePosition = new Vector2(280,40);
		barMaeValueSize = new Vector2(60,40);
		barDesValuePosition = new Vector2(400,40);
		barDesValueSize = new Vector2(60,40);
		barResValuePosition = new Vector2(520,40);
		barResValueSize = new Vector2(60,40);
		barVelValuePosition = new Vector2(640,40);
		barVelValueSize = new Vector2(60,40);
		barParValuePosition = new Vector2(760,40);
		barParValueSize = new Vector2(60,40);

		/*Portrait*/
		barPortraitPosition = new Vector2(0,380);
		// 380 + 260 = 640, so the portrait sits on the bottom screen edge. Its 210 width stays
		// left of the bar texts, which start at x 220.
		barPortraitSize = new Vector2(210,260);	

		//------------------------------
		//	в x В Variables for Confirm Action Buttons в x В 
		//------------------------------
		
		/*Accept/Cancel Buttons*/
		buttonAcceptPosition = new Vector2(268,370);
		buttonAcceptSize = new Vector2(110,110);
		buttonCancelPosition = new Vector2(642,370);
		buttonCancelSize = new Vector2(110,110);
		
		//------------------------------
		//	в x В Variables for Combat Results and Heal Results в x В 
		//------------------------------

		/*Combat Results*/
			//Backgrount Size
		combatGroupRect = new Rect(116,160,792,276);
		combatBoxRect = new Rect(0,0,792,276);			
			//Atacker Portrait
		combatPortraitLeftPosition = new Vector2(0,6);
		combatPortraitLeftSize = new Vector2(210,260);
			//Defender Portrait
		combatPortraitRightPosition = new Vector2(792,6);
		// The negative width makes this rect run leftward from x 792, the right edge of the
		// 792-wide box, so it covers 582 to 792 and mirrors the left portrait's 0 to 210 span.
		// Keep the x equal to the box width.
		combatPortraitRightSize = new Vector2(-210,260);
		
			//Atacker Name
		combatAtackerNamePosition = new Vector2(140,16);
		combatAtackerNameSize = new Vector2(200,48);
			//VS
		combatVSPosition = new Vector2(340,16);
		combatVSSize = new Vector2(120,48);
			//Defender Name
		combatDefenderNamePosition = new Vector2(460,16);
		combatDefenderNameSize = new Vector2(200,48);

		// Value and text columns sit at x 220, 340 and 460, each 120 wide, so they touch. Rows
		// step 40 px from y 60 to 220.
		combatValuesSize = new Vector2(120,48);
			//Atacker Valus
		combatAtackerVitalityValuePosition = new Vector2(220,60);
		combatAtackerAtacksValuePosition = new Vector2(220,100);
		combatAtackerDamageValuePosition = new Vector2(220,140);
		combatAtackerPossibilityValuePosition = new Vector2(220,180);
		combatAtackerCriticValuePosition = new Vector2(220,220);
			//Texts
		combatTextsSize = new Vector2(120,48);
		combatVitalityTextPosition = new Vector2(340,60);
		combatAtacksTextPosition = new Vector2(340,100);
		combatDamageTextPosition = new Vector2(340,140);
		combatPossibilityTextPosition = new Vector2(340,180);
		combatCriticTextPosition = new Vector2(340,220);
			//Defender Values
		combatDefenderVitalityValuePosition = new Vector2(460,60);
		combatDefenderAtacksValuePosition = new Vector2(460,100);
		combatDefenderDamageValuePosition = new Vector2(460,140);
		combatDefenderPossibilityValuePosition = new Vector2(460,180);
		combatDefenderCriticValuePosition = new Vector2(460,220);
		
		/*Healing Results*/
			//Barkground Size
		healGroupRect = new Rect(116,160,792,276);
		healBoxRect = new Rect(0,0,792,276);		
			//Atacker Portrait
		healPortraitLeftPosition = new Vector2(0,6);
		healPortraitLeftSize = new Vector2(210,260);
		healPortraitRightPosition = new Vector2(792,6);
		// As in the combat results, the negative width makes the right portrait span x 582 to 792,
		// measured back from the box's right edge.
		healPortraitRightSize = new Vector2(-210,260);

			//Healed Name
		healToPosition = new Vector2(244,60);
		healToSize = new Vector2(320,48);
			//Vitatility Text
		healVitalityTextPosition = new Vector2(284,150);
		healVitalityTextSize = new Vector2(80,48);
			//Current Valus
		healVitalityCurrentValuePosition = new Vector2(364,150);
		healVitalityCurrentValueSize = new Vector2(80,48);
		healVitalityPlusValuePosition = new Vector2(444,150);
		healVitalityPlusValueSize = new Vector2(80,48);
		healBarBoxPosition = new Vector2(244,120);
		// The bar matches the healed-name width, spanning x 244 to 564.
		healBarBoxSize = new Vector2(320,20);

		//------------------------------
		//	в x В Image Positions for Victory/Defeat В x В 
		//------------------------------
		
		/*Victory Menu*/
		victoryImagePosition = new Vector2(32,240);
		// 32 + 960 + 32 = 1024 and 240 + 160 + 240 = 640, so the banner is centred on both axes.
		victoryImageSize = new Vector2(960,160);

		/*Defeat Menu*/
		defeatedImagePosition = new Vector2(32,240);
		defeatedImageSize = new Vector2(960,160);
		defeatedMenuGroupRect = new Rect(342,140,338,354);
		defeatedMenuImageSize = new Vector2(338,354);

		/*Challenge Menu*/
		challengeImagePosition = new Vector2(32,240);
		challengeImageSize = new Vector2(960,160);

		//------------------------------
		//	в x В Credits Initial Settings в x В 
		//------------------------------

		/*Sprite Sizes*/
		creditsBackgroundRect = new Rect(0,0,1024,640);
		creditsViewArea = new Rect(0,0,560,640);
		
		/*Moving Logo Coordinates*/
		creditsInitialOffset = 200;
		creditsLogoOrigin = new Vector2(60,0);	//Rel to viewport
		creditsLogoSize = new Vector2(460,200);
		
		/*Moving Text Coordinates*/
		creditsTextOrigin = new Vector2(0,520);	//Rel to viewport
		creditsTextHeight = 2600;
		
		
		//------------------------------
		//	в x В Dark background в x В 
		//------------------------------

		/*Sprite Sizes*/
		darkBackgroundRect = new Rect(0,0,1024,640);
		
		//------------------------------
		//	в x В Message Box and confirm buttons в x В 
		//------------------------------
		
		/*Max lenght of text in the boxed in pixels*/
		messageMaxWidth = 500;
		// This repeats the 1024x640 screen size, so change it together with screenSize.
		messageScreenSize = new Vector2(1024,640);
		messagePaddingX = 40;
		messagePaddingY = 40;
		
		/*Confirm Sell*/
		actionsButtonSize = new Vector2(110,110);
		// This is another copy of the screen size and must follow screenSize.
		actionsScreenSize = new Vector2(1024,640);

		/*Disband Unit*/		
		actions1ButtonSize = new Vector2(110,220);
		actions1ButtonPosition1 = new Vector2(0,0);

		
		/*Frank - Erik, Erik - Frank*/		
		actions2ButtonSize = new Vector2(270,110);
		// The action sizes are the bounding boxes of their buttons. Here the second 110-px button
		// at x 160 ends at 270.
		actions2ButtonPosition1 = new Vector2(0,0);
		actions2ButtonPosition2 = new Vector2(160,0);

		/*Give Gold*/
		actions3ButtonSize = new Vector2(310,170);
		// 310 x 170 encloses the three buttons: 200 + 110 wide and 60 + 110 high.
		actions3ButtonPosition1 = new Vector2(0,60);
		actions3ButtonPosition2 = new Vector2(100,0);
		actions3ButtonPosition3 = new Vector2(200,60);
		
		
		/*Give Gold Escudo*/
		actions4ButtonSize = new Vector2(380,190);
		// 380 x 190 encloses the four buttons: 270 + 110 wide and 80 + 110 high.
		actions4ButtonPosition1 = new Vector2(0,80);
		actions4ButtonPosition2 = new Vector2(80,0);
		actions4ButtonPosition3 = new Vector2(190,0);
		actions4ButtonPosition4 = new Vector2(270,80);	
		
	
		//------------------------------
		//	в x  Variables for HELP в x В 
		//------------------------------
		
		/*Positions and sizes*/
		helpImagePosition = new Vector2(32,0);
		// The image spans x 32 to 992. The previous (14 to 54) and next (970 to 1010) buttons lie
		// in the side strips beside it.
		helpImageSize = new Vector2(960,640);
			//Button Previous
		helpPreviousPosition = new Vector2(14,300);
		helpPreviousSize = new Vector2(40,38);
			//Button Next
		helpNextPosition = new Vector2(970,300);
		helpNextSize = new Vector2(40,38);
			//Button Exit
		helpCancelPosition = new Vector2(964,8);
		helpCancelSize = new Vector2(50,50);
		helpButtonMargin = 40;
		
		//------------------------------
		//	в x В Variables for the OPTIONS Menu (Settings and Credits) в x В 
		//------------------------------
		optionsGroupRect = new Rect(342,20,338,540);
		optionsBackgroundPosition = new Vector2(0,0);	// Relative to the Group Rect
		optionsBackgroundForgeSize = new Vector2(338,480);
		optionsBackgroundMapSize = new Vector2(338,540);
		optionsLabelsSize = new Vector2(280,80);
		optionsTitlePosition = new Vector2(30,16);
		// Buttons step 72 px from y 88. The sixth ends at 448 + 80 = 528, inside the 540-px group.
		optionsButtonPosition1 = new Vector2(30,88);
		optionsButtonPosition2 = new Vector2(30,160);
		optionsButtonPosition3 = new Vector2(30,232);
		optionsButtonPosition4 = new Vector2(30,304);
		optionsButtonPosition5 = new Vector2(30,376);
		optionsButtonPosition6 = new Vector2(30,448);
		optionsHelpButtonPosition = new Vector2(56,160);
		optionsHelpButtonSize = new Vector2(256,256);
		optionsHelpTextPosition = new Vector2(124,360);
		optionsHelpTextSize = new Vector2(120,80);
		optionsWebButtonPosition = new Vector2(728,160);
		optionsWebButtonSize = new Vector2(256,256);
		optionsWebTextPosition = new Vector2(792,360);
		optionsWebTextSize = new Vector2(120,80);
		
		//------------------------------
		//	в x В Settings Variables  в x В 
		//------------------------------
		
		/*Background sizes and positions*/
		settingsGroupRect = new Rect(342,20,338,480);
		settingsTitlePosition = new Vector2(30,16);
		settingsLabelButtonsSize = new Vector2(280,80);
		settingsMusicTextPosition = new Vector2(30,80);
		settingsFXTextPosition = new Vector2(30,220);
		settingsCancelTextPosition = new Vector2(30,376);

		/*Background sizes and positions*/
		settingsBackgroundPosition = new Vector2(0,0);	// Relative to the Group Rect
		// Keep this equal to the settingsGroupRect size so the background fills the group.
		settingsBackgroundSize = new Vector2(338,480);
		
		/*Relative to Group Rect*/
		settingsVolumeIconSize = new Vector2(30,30);	
		settingsVolumeSize = new Vector2(230,46);
		settingsVolumeIcon1xPosition = 40;
		settingsVolumeIcon2xPosition = 260;
		settingsVolumeMusicPosition = new Vector2(50,160);
		settingsVolumeFXPosition = new Vector2(50,300);
		settingsVolumeIconMorePositionY = 50;
		
		//------------------------------
		//	в x В Save Variables в x В 
		//------------------------------
		
		/*Background sizes and positions*/
		saveGroupRect = new Rect(342,20,338,480);	
		
		saveBackgroundPosition = new Vector2(0,0);	// Relative to the Group Rect
		saveBackgroundSize = new Vector2(338,480);	

		/*Relative to Save Button Position*/
		saveTipoMenuString = new Rect(30,16,280,80);	
		saveCancelar = new Rect(30,376,280,80);
 
		/*Relative to Group Rect - position in Main Menu - No Group*/
		saveSlotsNoMenuPpal = new Rect (26,100,282,278);	
		saveSlotsMenuPpal = new Rect (40,200,282,278);

		/*Relative to Group Rect -position when confirming - No Group*/
		saveSlotsConfirmar = new Rect(0,0,282,200);
		
		/*Auxiliar to draw saveSlotsNoMenuPpal and saveSlotsMenuPpal groups*/
		saveSlotsDraw = new Rect(0,0,282,78);
		// Slot tops are 100 px apart, so the 78-px slots have 22 px between them. The 278-px slot
		// areas hold three slots, since 2*100 + 78 = 278.
		saveSlotsHeightSeparation = 100;
		
		/*Backgrounds used in Save Slots - Proportional to saveSlotsDraw rect */
		ranuraNumeroTex = new Rect (0,0,56,78);
		// This starts at x 56, where the 56-px number strip ends. 56 + 226 = 282, the full
		// saveSlotsDraw width.
		ranuraTex = new Rect (56,0,226,78);
		
		/*Sites where the icons are drawn - Proportional to saveSlotsDraw rect */			
		saveSlotIcon = new Rect (240,24,32,32);
		saveSlotIconForHard = new Rect (240,6,32,32);
		saveSlotDifficulty = new Rect (240,40,32,32);

		/*Relative to ranuraTex - Where the Labels are drawn - Main Menu Ranuras*/
		menuCGMisionNumeroX = new Rect (68,10,160,32);
		menuCGMisionNumeroXText = new Rect (68,40,160,32);
		menuCGRanuraVacia = new Rect (68,24,160,32);
		menuCGPregunta = new Rect (88,0,160,44);
		
		/*Relative to ranuraTex - Where the Labels are drawn - Normal Menu Ranuras*/
		saveSiTex = new Rect (60,44,102,30);
		saveNoTex = new Rect (180,44,78,30);
	
		/*Modified to easyer understanding*/
		saveSiTexMargin = new Rect(40,40,0,40);
		saveNoTexMargin = new Rect(0,40,40,40);
		
		//------------------------------
		//	в x В Mission Text Variables (Episodes) в x В 
		//------------------------------
		
		/*Background sizes and positions*/
		missionGroupRect = new Rect(112,200,800,220);
		missionBackgroundPosition = new Vector2(0,0);	// Relative to the Group Rect
		missionBackgroundSize = new Vector2(800,220);		
		
		/*Relative to Background*/
		missionTitlePosition = new Vector2(0,24);
		missionTitleSize = new Vector2(800,60);
		missionTextPosition = new Vector2(0,60);
		missionTextSize = new Vector2(800,100);
		desafioTextPosition = new Vector2(0,120);
		desafioTextSize = new Vector2(800,100);
		
		//------------------------------
		//	в x В Main menu Variables в x В 
		//------------------------------
		
		/*Base screen*/
		mainBackgroundPosition = new Vector2(0,0);
		mainBackgroundSize = new Vector2(1024,640);
		
			// Frank and Erik
		protasTexRect = new Rect(420,140,574,498);
	
			/* Portrait and backgrounds */
		tituloTexRect = new Rect(420,340,460,198);
		// 364 is also the x where the difficulty and extras backgrounds begin.
		cintilloTexRect = new Rect(0,0,364,640);
		
			/*Loading Screen without Continue option*/
		menuPrincipalCargandoEmpezarRect = new Rect(20,420,360,40);
		
			/*Normal Screen without Continue option*/
		menuPrincipalNormalNuevaPartida = new Rect(40,160,280,80);
		menuPrincipalNormalContinuar = new Rect(40,260,280,80);
		menuPrincipalNormalCreditos = new Rect(40,360,280,80);
		menuPrincipalNormalExtras = new Rect(40,460,280,80);
		
		/*Screen with Continue option*/		
		menuPrincipalContinuarNuevaPartida = new Rect(40,50,280,80);
		// Continue ends at y 200 and Credits starts at 480, which leaves room for
		// saveSlotsMenuPpal, spanning y 200 to 478.
		menuPrincipalContinuarContinuar = new Rect(40,120,280,80);
		menuPrincipalContinuarCreditos = new Rect(40,480,280,80);
		menuPrincipalContinuarExtras = new Rect(40,550,280,80);		

		/*Difficulty Selector Screens*/
		
		// This make sense if more texts are needed
		menuPrincipalDifficultyTitle = new Rect(392,100,600,80);
		menuPrincipalDifficultyNormalText = new Rect(482,400,200,40);
		menuPrincipalDifficultyNormalImage = new Rect(532,260,110,110);
		menuPrincipalDifficultyHardText = new Rect(712,400,200,40);
		menuPrincipalDifficultyHardImage = new Rect(762,260,110,110);
		
		//------------------------------
		//	в x  Difficulty Selector								в x В 
		//------------------------------
		
		// If more options are added rect this must be changed		
		difficultyBackgroundRect = new Rect(364,0,772,640);
		
		//------------------------------
		//	в x  Extras												в x В 
		//------------------------------
		extrasBackgroundRect = new Rect(364,0,772,640);
		
			/* Title */
		extrasTitleRect = new Rect(392,80,600,80);
		
			/* Text below the title */
		extrasTextRect = new Rect(392,140,600,160);
		
			/*Options list*/
		extrasButtonRect = new Rect(0,0,110,110);
		
			//Proporcional to extrasButtonRect
		extrasOvaTextRect = new Rect(0,30,110,30);
		extrasEpisodeTextRect = new Rect(0,50,110,30);
		
			//Proporcional to extrasButtonRect		
		extrasButton1PositionRect =	new Rect(420,330,110,110);
		// Buttons step 150 px from x 420, so the 110-px buttons have 40-px gaps and the fourth
		// ends at 980.
		extrasButton2PositionRect =	new Rect(570,330,110,110);
		extrasButton3PositionRect =	new Rect(720,330,110,110);
		extrasButton4PositionRect =	new Rect(870,330,110,110);
		
		//------------------------------
		//	в x  Variables for the Turn Shield					в x В 
		//------------------------------
		/*Turn Graph*/
		turnShieldPosition = new Vector2(612,120);
		turnShieldSize = new Vector2(354,354);
			
		/*Turn Text Background*/
		turnImageBGRect = new Rect(112,260,748,128);
		// The label and string are inset 20 px from the background's left edge, at 132 against
		// 112.
		turnLabelRect = new Rect(132,264,600,80);
		turnStringRect = new Rect(132,332,600,52);
		
		
		//------------------------------
		//	в x  Variables for Vote - Town								в x В 
		//------------------------------
		/*Backgrounds*/
		voteBackgroundRect = new Rect(0,170,1024,320);
		voteCintilloRect = new Rect(0,0,1024,320);
		
		/*Text - Relative to the group*/
		voteTextRect = new Rect(450,40,500,120);
		/*Buttons Accept/Cancel - Relative to the group*/
		voteAcceptRect = new Rect(750,170,110,110);
		voteCancelRect = new Rect(550,170,110,110);
		/*Mini Dolian - Relative to the groups. Same size as ranura - 282x400*/
		voteMiniDolianRect = new Rect(150,100,282,400);
	}
}
