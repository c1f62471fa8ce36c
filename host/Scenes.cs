// The host: plays the engine player's and the phone's part. It builds the two scenes the way the
// engine's scene files would (docs/scene-objects.md §1 and §2): objects, children, components,
// tags and inspector values, with blank placeholder art named by its role.
using UnityEngine;

/// <summary>
/// BuildMenu and BuildGame each lay out one whole scene. Both first empty Build.roots, then add
/// root objects, their children and their components in a fixed order.
/// </summary>
public static class Scenes
{
	/// <summary>The menu scene ("Menu"), loaded at start and by SwitchToMainMenu.</summary>
	public static void BuildMenu()
	{
		Build.roots.Clear();
		// The order of AddComponent calls matters. GetComponent returns the first match in the
		// order added, and SendMessage calls the scripts in that same order.
		GameObject engine = Build.Root("Engine");
		engine.AddComponent<MenuEngine>();
		Build.Audio(engine);
		engine.AddComponent<MenuGameInit>();
		engine.AddComponent<GameInitMapsCampaign>();
		engine.AddComponent<MenuControls>();

		// The flag is a child of the menu camera, so it follows the camera's transform.
		GameObject cam = Build.Root("CameraMain");
		cam.AddComponent<CameraRotation>();
		GameObject flag = Build.Rend(Build.Node("flag_menu", cam), "flag_menu");
		flag.AddComponent<MeshFilter>();
		flag.AddComponent<flag_menu_anim>();

		Build.Music("Music", "music-menu");
		Build.Border();

		// Each Build.Menu call gets a number, and no two menus in this scene share one: 400, 500
		// to 505 (503 through Settings) and 600.
		GameObject m = Build.Menu<MenuMain>("GUI-MAIN", 400).gameObject;
		// The buy button carries two scripts, ButBuyFull and InAppPaymentSe3. Its label is a child
		// of the button, not of the menu.
		ButBuyFull buy = Build.Button<ButBuyFull>(m, "Button-BuyFull");
		buy.gameObject.AddComponent<InAppPaymentSe3>();
		Build.Texts(buy.gameObject, "Text-BuyFull");
		Build.Button<ButContinueGame>(m, "Button-ContinueGame");
		Build.Button<ButCampaign>(m, "Button-Campaign");
		Build.Button<ButRandomGame>(m, "Button-Random");
		Build.Button<ButExitGame>(m, "Button-Quit");
		Build.Button<ButCredits>(m, "Button-Credits");
		Build.Button<ButSettings>(m, "Button-Settings");
		Build.Button<ButRalroBex>(m, "Button-RalroBex");

		m = Build.Menu<MenuCampaign>("GUI-CAMPAIGN", 500).gameObject;
		// The campaign, map-info and random menus are the only menus in this scene that get an
		// Animation component.
		m.AddComponent<Animation>();
		Build.Texts(m, "Text-Headline", "Text-Chapter", "Text-ChapterName", "Text-MapName");
		for (int i = 1; i <= 5; i++)
		{
			Build.Texts(m, "Text-Campaign" + i);
		}
		// Labels are numbered from 1, but button numbers start at 0: Button-Campaign3 gets
		// buttonNumber 2.
		for (int i = 1; i <= 5; i++)
		{
			Build.Button<ButCampaignSelect>(m, "Button-Campaign" + i).buttonNumber = i - 1;
		}
		for (int i = 1; i <= 5; i++)
		{
			// Each of the five stars gets its own GUITexture plus an ImgCampaignStar that holds
			// the bronze, silver and gold textures.
			GameObject star = Build.Node("Texture-Star" + i, m);
			star.AddComponent<GUITexture>();
			Build.Fill(star.AddComponent<ImgCampaignStar>(), "imgStarBronze=star-bronze", "imgStarSilver=star-silver", "imgStarGold=star-gold");
		}
		Build.Button<ButCampaignPrev>(m, "Button-Left");
		Build.Button<ButCampaignNext>(m, "Button-Right");
		Build.Button<ButAcceptCampaign>(m, "Button-Accept");
		Build.Button<ButExitCampaign>(m, "Button-Exit");

		m = Build.Menu<MenuMapInfo>("GUI-MAP-INFO", 501).gameObject;
		m.AddComponent<Animation>();
		Build.Texts(m, "Text-Headline", "Text-MapName", "Text-MapDescription");
		// The map-info menu uses the same objectives layout as the game scene's objectives and
		// game-end menus.
		Build.Objectives(m);
		Build.Button<ButAcceptMapInfo>(m, "Button-Accept");
		Build.Button<ButExitMapInfo>(m, "Button-Exit");

		m = Build.Menu<MenuRandom>("GUI-RANDOM", 502).gameObject;
		m.AddComponent<Animation>();
		Build.Texts(m, "Text-Headline", "Text-IslandsCount", "Text-PlayersCount", "Text-HiddenIslands", "Text-Pirates");
		// Each slider's value text is a child of the slider button, not of the menu.
		Build.Texts(Build.Button<SliderIslands>(m, "Button-Slider1").gameObject, "Text-Slider1");
		Build.Texts(Build.Button<SliderPlayers>(m, "Button-Slider2").gameObject, "Text-Slider2");
		Build.Checkbox<CheckboxRandomPirates>(m, "CheckBox-Pirates");
		Build.Checkbox<CheckboxRandomHidden>(m, "CheckBox-Hidden");
		Build.Button<ButtonAcceptRandom>(m, "Button-Accept");
		Build.Button<ButExitRandom>(m, "Button-Exit");

		// The settings menu comes from a shared helper. The game scene builds it again with the
		// number 92.
		Build.Settings(503);

		m = Build.Menu<MenuCredits>("GUI-CREDITS", 504).gameObject;
		Build.Texts(m, "Text-credits", "Text-Headline");
		Build.Button<ButExitCredits>(m, "Button-Exit");

		m = Build.Menu<MenuFullInfo>("GUI-FULL-VERSION", 505).gameObject;
		Build.Texts(m, "Text-Headline", "Text-Welcome", "Text-Info");
		Build.Button<ButExitFullInfo>(m, "Button-Exit");

		m = Build.Menu<MenuExitConfirm>("GUI-DIALOG-EXIT", 600).gameObject;
		Build.Texts(m, "Text-Headline", "Text-Info");
		Build.Button<ButMenuExitAccept>(m, "Button-Accept");
		Build.Button<ButMenuExitClose>(m, "Button-Close");
	}

	/// <summary>The game scene ("Game"); GameEngine.Start picks the map by currentGameId.</summary>
	public static void BuildGame()
	{
		Build.roots.Clear();
		// GameInitMapsCampaign sits on the engine object in both scenes. Here GameEngine is added
		// after the three init scripts and before GoogleMobileAdsClass, and that order decides
		// lookups and message order on this object.
		GameObject engine = Build.Root("GameEngine");
		Build.Audio(engine);
		engine.AddComponent<GameInitRandom>();
		engine.AddComponent<GameInitLoad>();
		engine.AddComponent<GameInitMapsCampaign>();
		engine.AddComponent<GameEngine>();
		engine.AddComponent<GoogleMobileAdsClass>();

		// The camera starts within its zoom range (7..30), tilted as GameControls tilts it: at
		// height 13 it looks at the point 10 units north, where ShowCurrentObjectToCamera puts
		// the selected object.
		GameObject gameCam = Build.Root("CameraMain");
		gameCam.AddComponent<GameControls>();
		gameCam.transform.position = new Vector3(0f, 13f, -10f);
		// Worked through: 35 + 40 × 13 / 30 ≈ 52.3° of pitch, and 13 / tan 52.3° ≈ 10.0, so from z
		// = −10 the view centre lands near z = 0. At the zoom ends, 7 and 30, the same formula
		// gives about 44.3° and 75°.
		gameCam.transform.rotation = Quaternion.Euler(35f + 40f * 13f / 30f, 0f, 0f);

		GameObject bar = Build.Root("GUI-StatusBar");
		bar.AddComponent<MenuStatusBar>();
		// The three speed buttons share one script and differ only in the speed value: 0 for
		// Pause, 1 for Play, 2 for Fast.
		Build.Button<ButStatusSpeed>(bar, "Button-GamePause").speed = 0;
		Build.Button<ButStatusSpeed>(bar, "Button-GamePlay").speed = 1;
		Build.Button<ButStatusSpeed>(bar, "Button-GameFast").speed = 2;
		Build.Button<ButStatusGameSubmenu>(bar, "Button-GameSubmenu");
		Build.Button<ButStatusObjectives>(bar, "Button-GameObjectives");
		Build.Button<ButStatusTutorial>(bar, "Button-GameTutorial");
		// The resource labels are numbered 01 to 05 in the order gold, wood, stone, iron, steel.
		Build.Texts(bar, "Text-01-Gold", "Text-02-Wood", "Text-03-Stone", "Text-04-Iron", "Text-05-Steel", "Text-Day-Counter");

		Build.Border();
		Build.Music("MusicGame", "music-game");

		// The game-scene menus get the numbers 1 to 8, 50, 60, 80, 90 to 93 and 101, and none is
		// used twice.
		GameObject m = Build.Menu<MenuShipInfo>("GUI-SHIP-INFO", 50).gameObject;
		// MenuShipInfo receives a font and three backgrounds, one each for the cog, pinasse and
		// diplomat. No warrior background is passed.
		Build.Fill(m.GetComponent<MenuShipInfo>(), "font", "bckgCog", "bckgPinasse", "bckgDiplomat");
		Build.Texts(m, "Text-Headline", "Text-Cargo", "Text-ShipName");
		Build.Images(m, "Texture-Background");
		Build.Resources5(m);
		Build.Button<ButScrapShip>(m, "Button-ScrapShip");
		Build.Button<ButExitShipInfo>(m, "Button-Exit");

		m = Build.Menu<MenuInfoBig>("GUI-INFO-DIALOG", 93).gameObject;
		Build.Texts(m, "Text-Headline", "Text-info");
		Build.Button<ButExitInfoBig>(m, "Button-Exit");

		m = Build.Menu<MenuInfoSmall>("GUI-INFO-DIALOG-SMALL", 60).gameObject;
		Build.Fill(m.GetComponent<MenuInfoSmall>(), "font", "imgEye", "imgGoEyeEnabled", "imgGoEyeDisabled",
			"imgSellAccept", "imgAccept", "imgSendShipEnabled", "imgSendShipDisabled");
		Build.Texts(m, "Text-Headline", "Text-Info");
		Build.Resources5(m);
		// The close-named button runs ButAcceptInfoSmall and carries an image child called img.
		// The exit script sits on Button-Exit.
		Build.Images(Build.Button<ButAcceptInfoSmall>(m, "Button-Close").gameObject, "img");
		Build.Button<ButExitInfoSmall>(m, "Button-Exit");

		m = Build.Menu<MenuTutorial>("GUI-TUTORIAL", 91).gameObject;
		// The sixteen tutorial textures reach MenuTutorial as one array.
		m.GetComponent<MenuTutorial>().tutorialImages = Build.TexArray("tutorial", 16);
		Build.Texts(m, "Text-Headline", "Text-TutorialHeadline", "Text-TutorialDescription", "Text-Page");
		Build.Images(m, "Texture-TutorialImage");
		Build.Button<ButTutorialNext>(m, "Button-Next");
		Build.Button<ButTutorialPrev>(m, "Button-Prev");
		Build.Button<ButExitTutorial>(m, "Button-Exit");

		m = Build.Menu<MenuObjectives>("GUI-OBJECTIVES", 90).gameObject;
		// imgFaild is passed with that spelling, as it is again for the game-end menu.
		Build.Fill(m.GetComponent<MenuObjectives>(), "imgDone", "imgPending", "imgFaild");
		Build.Texts(m, "Text-Headline", "Text-MapName", "Text-MapDescription");
		Build.Objectives(m);
		Build.Button<ButExitObjectives>(m, "Button-Exit");

		Build.Settings(92);

		m = Build.Menu<MenuGameEnd>("GUI-GAME-END", 101).gameObject;
		Build.Fill(m.GetComponent<MenuGameEnd>(), "imgDone", "imgFaild");
		Build.Texts(m, "Text-Headline", "Text-MapName", "Text-MapDescription");
		Build.Objectives(m);
		Build.Button<ButExitGameEnd>(m, "Button-Exit");

		// The four island menus all close through the same ButExitIslandInfo script.
		m = Build.Menu<MenuIslandInfoEmpty>("GUI-ISLAND-EMPTY", 1).gameObject;
		Build.Fill(m.GetComponent<MenuIslandInfoEmpty>(), "font");
		Build.Texts(m, "Text-Headline", "Text-Storage", "Text-IslandName");
		Build.Resources5(m);
		Build.Button<ButIslandSendForResources>(m, "Button-SendShipResources");
		Build.Button<ButIslandSendForVillage>(m, "Button-SendShipVillage");
		// Button-SendShipUndiscovered reuses ButIslandSendForVillage, so it behaves like the
		// village send button.
		Build.Button<ButIslandSendForVillage>(m, "Button-SendShipUndiscovered");
		Build.Button<ButExitIslandInfo>(m, "Button-Exit");

		m = Build.Menu<MenuIslandInfoEnemy>("GUI-ISLAND-ENEMY", 3).gameObject;
		MenuIslandInfoEnemy enemy = m.GetComponent<MenuIslandInfoEnemy>();
		Build.Fill(enemy, "font", "textRed", "textBlack");
		// The enemy menu and the own-island menu each get a fresh 11-entry array from Shields.
		enemy.texturePlayers = Shields();
		Build.Texts(m, "Text-Headline", "Text-Production", "Text-IslandName", "Text-Value", "Text-SendDiplomatDescription");
		Build.Images(m, "Texture-OwnerShield", "Texture-GoldIcon");
		Build.Resources5(m);
		Build.Button<ButIslandSendDiplomat>(m, "Button-DiplomatSend");
		Build.Button<ButIslandBribe>(m, "Button-DiplomatBribe");
		Build.Button<ButIslandSendWarrior>(m, "Button-WarriorSend");
		Build.Button<ButExitIslandInfo>(m, "Button-Exit");

		m = Build.Menu<MenuIslandPirates>("GUI-ISLAND-PIRATES", 8).gameObject;
		Build.Fill(m.GetComponent<MenuIslandPirates>(), "font");
		Build.Texts(m, "Text-Headline", "Text-Production", "Text-Fight", "Text-IslandName");
		Build.Resources5(m);
		Build.Button<ButIslandSendWarrior>(m, "Button-WarriorSend");
		Build.Button<ButExitIslandInfo>(m, "Button-Exit");

		m = Build.Menu<MenuIslandInfoOwn>("GUI-ISLAND-OWN", 2).gameObject;
		Build.Fill(m.GetComponent<MenuIslandInfoOwn>(), "font");
		m.GetComponent<MenuIslandInfoOwn>().texturePlayers = Shields();
		Build.Texts(m, "Text-Headline", "Text-Production", "Text-IslandName", "Text-Value");
		Build.Images(m, "Texture-OwnerShield", "Texture-GoldIcon");
		Build.Resources5(m);
		Build.Button<ButIslandBuildings>(m, "Button-Buildings");
		Build.Button<ButIslandMarketplace>(m, "Button-Marketplace");
		Build.Button<ButIslandShipyard>(m, "Button-Shipyard");
		Build.Button<ButExitIslandInfo>(m, "Button-Exit");

		m = Build.Menu<MenuIslandBuildVillage>("GUI-ISLAND-BUILD-VILLAGE", 7).gameObject;
		Build.Fill(m.GetComponent<MenuIslandBuildVillage>(), "font", "textRed", "textBlack");
		Build.Texts(m, "Text-Headline", "Text-Storage", "Text-Pinasse", "Text-IslandName");
		Build.Resources5(m);
		// These three labels must exist before the loop below. FindChild looks only at direct
		// children and returns null for a missing name, and calling GetComponent on that null
		// would throw.
		Build.Texts(m, "ResVillage0Text", "ResVillage1Text", "ResVillage2Text");
		// The scene prints the village price; the code only colours it.
		for (int i = 0; i < 3; i++)
		{
			// Row 0 of buildingPrices, columns 0 to 2, becomes the three label texts. String
			// concatenation turns a price of 5, for example, into the text 5.
			m.transform.FindChild("ResVillage" + i + "Text").GetComponent<GUIText>().text = "" + SeaEmpire3Engine.buildingPrices[0, i];
		}
		Build.Button<ButIslandSendForResources>(m, "Button-SendShipResources");
		Build.Button<ButIslandBuildVillage>(m, "Button-BuildVillage");
		Build.Button<ButExitIslandInfo>(m, "Button-Exit");

		m = Build.Menu<MenuIslandBuildings>("GUI-ISLAND-BUILDINGS", 5).gameObject;
		Build.Fill(m.GetComponent<MenuIslandBuildings>(), "timesBlack", "timesRed");
		Build.Texts(m, "Text-Headline", "Text-BuildingName", "Text-BuildingDescription", "Text-ErrorMessage",
			"Text-InfoPrice1", "Text-InfoPrice2", "Text-InfoPrice3", "Text-InfoPrice5", "Text-InfoPrice6", "Text-InfoPrice7");
		// Image-Building0 to Image-Building5 get buildingId 0 to 5, the loop index.
		for (int j = 0; j < 6; j++)
		{
			// The building image is also its selector: ButSelectBuilding without images of its
			// own, so ImageButtonGeneral alone decides the picture.
			GameObject img = Build.Node("Image-Building" + j, m);
			// Each slot starts on the normal texture, the same one that textureNormal names.
			img.AddComponent<GUITexture>().texture = Build.Tex("normal");
			Build.Fill(img.AddComponent<ImageButtonGeneral>(), "textureNormal=normal", "textureOver=over", "textureDisabled=disabled");
			img.AddComponent<ButSelectBuilding>().buildingId = j;
		}
		Build.Button<ButAcceptBuilding>(m, "Button-BuildBuilding");
		Build.Button<ButDestroyBuilding>(m, "Button-DestroyBuilding");
		Build.Button<ButExitBuildings>(m, "Button-Exit");

		m = Build.Menu<MenuShipyard>("GUI-ISLAND-SHIPYARD", 4).gameObject;
		Build.Fill(m.GetComponent<MenuShipyard>(), "shipCogEnabled", "shipCogDisabled", "shipPinasseEnabled",
			"shipPinasseDisabled", "shipDiplomatEnabled", "shipDiplomatDisabled", "shipWarriorEnabled",
			"shipWarriorDisabled", "iconWood", "iconSteel", "timesBlack", "timesRed");
		Build.Texts(m, "Text-Headline", "Text-InfoPrice", "Text-InfoCargo", "Text-InfoSpeed", "Text-InfoPrice1",
			"Text-InfoPrice2", "Text-InfoPrice3", "Text-ShipName", "Text-ShipDescription", "Text-NeedsFortress");
		Build.Images(m, "Texture-ShipImg");
		Build.Button<ButAcceptShip>(m, "Button-BuyShip");
		Build.Button<ButShipNext>(m, "Button-Next");
		Build.Button<ButShipPrev>(m, "Button-Prev");
		Build.Button<ButExitShipyard>(m, "Button-Exit");

		m = Build.Menu<MenuMarketplace>("GUI-ISLAND-MARKETPLACE", 6).gameObject;
		Build.Texts(m, "Text-Headline", "Text-Price", "Text-WhatToSell", "Text-SellDescription",
			"Text-ResourcePrice1", "Text-ResourcePrice2", "Text-ResourcePrice3", "Text-ResourcePrice4");
		// Resource switches are numbered from 1: Switch-Resources1 gets resourceId 1, up to 4.
		for (int i = 1; i <= 4; i++)
		{
			Build.Button<ButSwitchResource>(m, "Switch-Resources" + i).resourceId = i;
		}
		Build.Button<ButSwitchBuy>(m, "Switch-BuyResources");
		Build.Button<ButSwitchSell>(m, "Switch-SellResources");
		// As in the random-game menu, the slider's label is a child of the slider button.
		Build.Texts(Build.Button<SliderMarketplace>(m, "Button-Slider").gameObject, "Text-SliderMarketplace");
		Build.Button<ButAcceptSell>(m, "Button-AcceptSell");
		Build.Button<ButMarketMinus>(m, "Button-Minus");
		Build.Button<ButMarketPlus>(m, "Button-Plus");
		Build.Button<ButExitMarketplace>(m, "Button-Exit");

		m = Build.Menu<MenuExitGame>("GUI-INFO-DIALOG-EXIT", 80).gameObject;
		Build.Texts(m, "Text-Headline", "Text-Info");
		Build.Button<ButExitGameSave>(m, "Button-Save");
		Build.Button<ButExitGameNoSave>(m, "Button-NoSave");
		Build.Button<ButExitGameClose>(m, "Button-Close");
	}

	/// <summary>Owner shields by player id: 0..3 the players, 10 the pirates.</summary>
	static Texture2D[] Shields()
	{
		// The loop fills indices 0 to 9 with shield-p1 to shield-p10; index 2, for example, gets
		// shield-p3. Index 10 alone gets the pirates shield.
		Texture2D[] a = new Texture2D[11];
		for (int i = 0; i < 10; i++)
		{
			a[i] = Build.Tex("shield-p" + (i + 1));
		}
		a[10] = Build.Tex("shield-pirates");
		return a;
	}
}
