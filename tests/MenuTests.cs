/*
 * Drives the menu scene the way a player would: each test starts from a fresh install, optionally
 * seeded with saved key and value progress, then sends clicks, hovers, keys and waits as strings
 * through Play. Each call returns a screen dump, and the tests check its menu number, texts and
 * button states, together with the engine's static fields. Play.Restart reloads from the saved
 * preferences, so a test can check which settings and unlocks survive a "quit". The screens
 * covered are: main menu 400, campaign 500, briefing 501, random setup 502, credits 504,
 * free-version info 505 and quit dialog 600.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void J01_StartsOnMainMenuWithRandomAndContinueDisabled()
	{
		string screen = Play.NewInstall();
		Assert.Contains("menu: 400", screen);
		Assert.Contains("[Button-Campaign] normal", screen);
		Assert.Contains("[Button-Random] disabled", screen);
		Assert.Contains("[Button-ContinueGame] disabled", screen);
	}

	[Fact]
	public void J01_DisabledButtonsDoNothingAndRandomOpensAfterFirstWin()
	{
		Play.NewInstall();
		// Clicks on disabled buttons change nothing: the menu stays at 400 and no other scene
		// loads.
		Assert.Contains("menu: 400", Play.Do("click Button-Random"));
		Assert.Contains("menu: 400", Play.Do("click Button-ContinueGame"));
		Assert.Equal("Menu", SceneRunner.loadedScene);

		// One won map enables Random, while Continue stays disabled because nothing has been
		// saved.
		string screen = Play.NewInstall("campaignMaxMapPlayed 1");
		Assert.Contains("[Button-Random] normal", screen);
		Assert.Contains("[Button-ContinueGame] disabled", screen);
	}

	[Fact]
	public void J02_CreditsOpenAndCloseAndRalroBexOpensWebsite()
	{
		Play.NewInstall();
		string screen = Play.Do("click Button-Credits");
		Assert.Contains("menu: 504", screen);
		Assert.Contains("Text-Headline: CREDITS", screen);
		Assert.Contains("Text-credits: This real-time strategy game was created by RalroBex", screen);
		Assert.Contains("menu: 400", Play.Do("click Button-Exit"));
		// The dump's log line records the OpenURL request made by the link button.
		Assert.Contains("log: OpenURL: http://www.ralrobex.com", Play.Do("click Button-RalroBex"));
	}

	[Fact]
	public void J03_QuitAsksThenCloseReturnsAndAcceptEndsTheApp()
	{
		Play.NewInstall();
		string screen = Play.Do("click Button-Quit");
		Assert.Contains("menu: 600", screen);
		Assert.Contains("Text-Info: Really want to exit the game?", screen);
		Assert.Contains("menu: 400", Play.Do("click Button-Close"));
		Assert.False(GameHost.Quit);
		// Escape on the main menu reopens the quit dialog (as the Escape-navigation test shows),
		// and only its Accept sets GameHost.Quit.
		Play.Do("key Escape", "click Button-Accept");
		Assert.True(GameHost.Quit);
	}

	[Fact]
	public void J04_CampaignChaptersBrowseAndMapsSelect()
	{
		// A saved progress of 2 makes maps 1 to 3 playable, one map beyond the last one won; map 4
		// stays disabled, and chapter 1 has no Left button.
		Play.NewInstall("campaignMaxMapPlayed 2", "showedFullVersionInfo 1");
		string screen = Play.Do("click Button-Campaign");
		Assert.Contains("menu: 500", screen);
		Assert.Contains("Text-Chapter: CHAPTER 1", screen);
		Assert.Contains("Text-MapName: Mission 1: Your new home", screen);
		Assert.Contains("[Button-Campaign3] normal", screen);
		Assert.Contains("[Button-Campaign4] disabled", screen);
		Assert.DoesNotContain("[Button-Left]", screen);

		screen = Play.Do("click Button-Campaign3");
		Assert.Contains("[Button-Campaign3] over", screen);
		Assert.Contains("Text-MapName: Mission 3:", screen);
		// The stored index is zero-based across chapters of five maps: chapter 1, button 3 gives
		// (1-1)*5 + 3-1 = 2.
		Assert.Equal(2, SeaEmpire3Engine.campaignMapPlayedLastTime);

		screen = Play.Do("click Button-Right");
		Assert.Contains("Text-Chapter: CHAPTER 2", screen);
		// Chapter 2's first button is map 6, which confirms five maps per chapter.
		Assert.Contains("Text-Campaign1: 6", screen);
		Assert.Contains("[Button-Left] normal", screen);
		// Three more Right clicks reach chapter 5, the last one, where the Right button is gone;
		// four Left clicks walk back to chapter 1.
		screen = Play.Do("click Button-Right", "click Button-Right", "click Button-Right");
		Assert.Contains("Text-Chapter: CHAPTER 5", screen);
		Assert.DoesNotContain("[Button-Right]", screen);
		screen = Play.Do("click Button-Left", "click Button-Left", "click Button-Left", "click Button-Left");
		Assert.Contains("Text-Chapter: CHAPTER 1", screen);
	}

	[Fact]
	public void J04_LockedMapsAreDisabledWithTheirText()
	{
		Play.NewInstall("campaignMaxMapPlayed 1", "showedFullVersionInfo 1");
		Play.Do("click Button-Campaign");
		// Clicking a locked map leaves the selection and the screen unchanged.
		Assert.Contains("menu: 500", Play.Do("click Button-Campaign3"));
		string screen = Play.Do("hover Button-Campaign3 1");
		Assert.Contains("[Button-Campaign3] disabled", screen);
		Assert.Contains("Text-MapName: Play previous map before ...", screen);
		Assert.Contains("[Button-Accept] disabled", screen);
		Assert.Contains("menu: 500", Play.Do("click Button-Accept"));

		// the free version stops at 6 maps, whatever the saved progress says
		Play.NewInstall("campaignMaxMapPlayed 10", "showedFullVersionInfo 1", "campaignMapPlayedLastTime 6");
		// A last-played index of 6 opens chapter 2 on button 2, which is map 7; the free cap
		// lowers the stored maximum to 6, so map 6 stays playable and map 7 is locked.
		screen = Play.Do("click Button-Campaign");
		Assert.Contains("Text-Chapter: CHAPTER 2", screen);
		Assert.Contains("Text-MapName: Available in FULL version only ...", screen);
		Assert.Contains("[Button-Campaign1] normal", screen);
		Assert.Contains("[Button-Campaign2] disabled", screen);
		Assert.Contains("[Button-Accept] disabled", screen);
		Assert.Equal(6, SeaEmpire3Engine.campaignMaxMapPlayed);
	}

	[Fact]
	public void J05_AcceptOpensBriefingAndExitReturnsToCampaign()
	{
		Play.NewInstall("showedFullVersionInfo 1");
		// The default selection is map 1, and Accept shows its briefing with up to four
		// objectives; Exit returns to the campaign screen.
		string screen = Play.Do("click Button-Campaign", "click Button-Accept");
		Assert.Contains("menu: 501", screen);
		Assert.Contains("Text-MapName: Mission 1: Your new home", screen);
		Assert.Contains("Text-MapDescription: Dearest José", screen);
		Assert.Contains("Objective0Text: Have marketplace at the end", screen);
		Assert.Contains("Objective3Text: Complete in 17 days (optional)", screen);
		Assert.Contains("menu: 500", Play.Do("click Button-Exit"));
	}

	[Fact]
	public void J06_RandomScreenSlidersAndCheckboxesWithinFreeLimits()
	{
		Play.NewInstall("campaignMaxMapPlayed 1");
		string screen = Play.Do("click Button-Random");
		Assert.Contains("menu: 502", screen);
		// The defaults are 10 islands and 2 players.
		Assert.Contains("Text-Slider1: 10", screen);
		Assert.Contains("Text-Slider2: 2", screen);
		Assert.Contains("Text-IslandsCount: Islands count (max. 40 in FULL version)", screen);

		// In the free version the island slider runs from 4 to 16 and the player slider from 1 to
		// 2; the full version raises them to 40 and 4.
		Assert.Contains("Text-Slider1: 4", Play.Do("hover Button-Slider1 0"));
		Assert.Contains("Text-Slider1: 16", Play.Do("hover Button-Slider1 5000"));
		Assert.Contains("Text-Slider2: 1", Play.Do("hover Button-Slider2 0"));
		Assert.Contains("Text-Slider2: 2", Play.Do("hover Button-Slider2 5000"));

		// Pirates and hidden islands both start checked, and each click flips the state.
		Assert.Contains("[CheckBox-Pirates] notchecked", Play.Do("click CheckBox-Pirates"));
		Assert.Contains("[CheckBox-Pirates] checked", Play.Do("click CheckBox-Pirates"));
		Assert.Contains("[CheckBox-Hidden] notchecked", Play.Do("click CheckBox-Hidden"));
		Assert.Contains("menu: 400", Play.Do("click Button-Exit"));
	}

	[Fact]
	public void J35_SoundToggleMutesMusicAndIsKept()
	{
		Play.NewInstall();
		Assert.Contains("[CheckBox-Sound] checked", Play.Do("click Button-Settings"));
		Assert.Contains("[CheckBox-Sound] notchecked", Play.Do("click CheckBox-Sound"));
		Assert.True(GameObject.Find("Music").GetComponent<AudioSource>().mute);
		// "quit" saves the preferences; the music stays muted after the restart, and turning sound
		// on again starts the menu music.
		Play.Do("quit");

		Play.Restart();
		Assert.True(GameObject.Find("Music").GetComponent<AudioSource>().mute);
		Assert.Contains("[CheckBox-Sound] notchecked", Play.Do("click Button-Settings"));
		string screen = Play.Do("click CheckBox-Sound");
		Assert.Contains("[CheckBox-Sound] checked", screen);
		Assert.Contains("sound: music-menu", screen);
	}

	[Fact]
	public void J36_GraphicToggleIsKept()
	{
		Play.NewInstall();
		Assert.Contains("[CheckBox-Graphic] checked", Play.Do("click Button-Settings"));
		Assert.Contains("[CheckBox-Graphic] notchecked", Play.Do("click CheckBox-Graphic"));
		Assert.Equal(0, SeaEmpire3Engine.settingsGraphicEnabled);
		Play.Do("quit");

		Play.Restart();
		Assert.Equal(0, SeaEmpire3Engine.settingsGraphicEnabled);
		Assert.Contains("[CheckBox-Graphic] notchecked", Play.Do("click Button-Settings"));
		// ships made from now on have no waves
		Play.Do("click Button-Exit", "click Button-Campaign", "click Button-Exit", "click Button-Accept", "click Button-Accept");
		// The setting applies to ships created after it changes: the boat's Waves child is
		// inactive.
		Assert.False(GameObject.Find("Boat").transform.FindChild("Waves").gameObject.activeSelf);
	}

	[Fact]
	public void J37_LanguageChangesTextsAtOnceAndIsKept()
	{
		Play.NewInstall();
		string screen = Play.Do("click Button-Settings");
		Assert.Contains("Text-Headline: SETTINGS", screen);
		// The active language is the one shown as notchecked, so at first English reads notchecked
		// and after the switch German does.
		Assert.Contains("[CheckBox-Language-EN] notchecked", screen);
		screen = Play.Do("click CheckBox-Language-DE");
		Assert.Contains("Text-Headline: EINSTELLUNG", screen);
		Assert.Contains("Text-Sound: TÖNE UND MUSIK", screen);
		Assert.Contains("[CheckBox-Language-DE] notchecked", screen);
		Assert.Contains("[CheckBox-Language-EN] checked", screen);
		Play.Do("quit");

		// After the restart the main menu is already in German, so the language choice was saved.
		Assert.Contains("Text-BuyFull: ALLE KARTEN KAUFEN", Play.Restart());
		Assert.Contains("Text-Headline: EINSTELLUNG", Play.Do("click Button-Settings"));
		// Choosing Czech moves the texts away from German, and English brings back "SETTINGS".
		Assert.DoesNotContain("Text-Headline: EINSTELLUNG", Play.Do("click CheckBox-Language-CS"));
		Assert.Contains("Text-Headline: SETTINGS", Play.Do("click CheckBox-Language-EN"));
	}

	[Fact]
	public void J39_FullVersionInfoShowsOnlyOnFirstCampaignClick()
	{
		Play.NewInstall();
		string screen = Play.Do("click Button-Campaign");
		Assert.Contains("menu: 505", screen);
		Assert.Contains("Text-Welcome: Welcome sailor", screen);
		Assert.Contains("You are going to play the FREE version", screen);
		Assert.Contains("menu: 500", Play.Do("click Button-Exit"));
		// After the info screen has been seen once, later campaign clicks go straight to menu 500,
		// even after a restart.
		Assert.Contains("menu: 500", Play.Do("key Escape", "click Button-Campaign"));
		Play.Do("quit");

		Play.Restart();
		Assert.Contains("menu: 500", Play.Do("click Button-Campaign"));
	}

	[Fact]
	public void EscapeGoesBackFromEachMenuScreen()
	{
		Play.NewInstall("campaignMaxMapPlayed 1", "showedFullVersionInfo 1");
		// On the main menu Escape opens the quit dialog, and a second Escape closes it.
		Assert.Contains("menu: 600", Play.Do("key Escape"));
		Assert.Contains("menu: 400", Play.Do("key Escape"));
		Assert.Contains("menu: 500", Play.Do("click Button-Campaign"));
		Assert.Contains("menu: 501", Play.Do("click Button-Accept"));
		Assert.Contains("menu: 500", Play.Do("key Escape"));
		Assert.Contains("menu: 400", Play.Do("key Escape"));
		foreach (string button in new string[] { "Button-Random", "Button-Settings", "Button-Credits" })
		{
			// Each of these screens opens on top of the main menu and closes back to 400 with
			// Escape.
			Assert.DoesNotContain("menu: 400", Play.Do("click " + button));
			Assert.Contains("menu: 400", Play.Do("key Escape"));
		}
		Assert.Contains("menu: 503", Play.Do("key Menu"));

		Play.NewInstall();
		// Escape on the free-version info screen returns to the main menu, not to the campaign
		// screen.
		Assert.Contains("menu: 505", Play.Do("click Button-Campaign"));
		Assert.Contains("menu: 400", Play.Do("key Escape"));
	}

	[Fact]
	public void J38_StoreAnswersUnpaidAndGameStaysFree()
	{
		Play.NewInstall("campaignMaxMapPlayed 24", "showedFullVersionInfo 1", "campaignMapPlayedLastTime 24");
		// The store answers "unpaid": the menu stays at 400, the buy button stays, and fullVersion
		// remains 0.
		string screen = Play.Do("click Button-BuyFull");
		Assert.Contains("menu: 400", screen);
		Assert.Contains("[Button-BuyFull] normal", screen);
		Assert.Equal(0, SeaEmpire3Engine.fullVersion);
		// Map 25 stays locked, and the random sliders keep their free limits of 16 and 2.
		Assert.Contains("Text-MapName: Available in FULL version only ...", Play.Do("click Button-Campaign"));
		Play.Do("key Escape", "click Button-Random");
		Assert.Contains("Text-Slider1: 16", Play.Do("hover Button-Slider1 5000"));
		Assert.Contains("Text-Slider2: 2", Play.Do("hover Button-Slider2 5000"));
	}

	[Fact]
	public void J38_StoreSuccessUnlocksTheFullVersion()
	{
		Play.NewInstall("campaignMaxMapPlayed 24", "campaignMapPlayedLastTime 24");
		string screen = Play.BuyFullVersion();
		Assert.Contains("menu: 400", screen);
		// The buy button disappears from the main menu once the purchase succeeds.
		Assert.DoesNotContain("Button-BuyFull", screen);

		// no free-version info any more, and map 25 is open
		screen = Play.Do("click Button-Campaign");
		Assert.Contains("menu: 500", screen);
		Assert.Contains("Text-Chapter: CHAPTER 5", screen);
		Assert.Contains("[Button-Campaign5] over", screen);
		Assert.Contains("[Button-Accept] normal", screen);
		// The stored maximum is not capped in the full version, and map 25 opens one beyond it.
		Assert.Equal(24, SeaEmpire3Engine.campaignMaxMapPlayed);

		Play.Do("quit");
		// The purchase survives a restart, and the random limits rise to 40 islands and 4 players.
		Assert.DoesNotContain("Button-BuyFull", Play.Restart());
		screen = Play.Do("click Button-Random");
		Assert.Contains("Text-IslandsCount: Islands count", screen);
		Assert.Contains("Text-Slider1: 40", Play.Do("hover Button-Slider1 5000"));
		Assert.Contains("Text-Slider2: 4", Play.Do("hover Button-Slider2 5000"));
	}
}
