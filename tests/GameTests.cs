// A map starts and is controlled: campaign and random start, camera, speed, objectives, tutorial,
// back key, exit dialog, in-game settings and the banner (J05, J06, J08-J13, J35-J37, J40).
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>Campaign map 3: Ilha Esquecida and an iron island are the player's, two cogs sail.
	/// Map 2 won unlocks it.</summary>
	public static void StartMap3()
	{
		// The saved progress of 2 unlocks the third campaign button, and the free-version flag
		// skips the info screen (menu 505) that a fresh install's first campaign click would
		// otherwise open, so the first click lands straight on the campaign screen.
		Play.NewInstall("campaignMaxMapPlayed 2", "showedFullVersionInfo 1");
		// The first Accept opens the briefing (menu 501) and the second loads the selected map.
		Play.Do("click Button-Campaign", "click Button-Campaign3", "click Button-Accept", "click Button-Accept");
	}

	/// <summary>
	/// Returns the main camera's world position: the tests read x for panning and y for zoom
	/// height.
	/// </summary>
	static Vector3 Camera()
	{
		return GameHost.FindActive("CameraMain").transform.position;
	}

	/// <summary>
	/// Reads the checked state that ButtonGeneral keeps for an active button, which is how the
	/// speed buttons show the current speed.
	/// </summary>
	static bool Checked(string button)
	{
		return GameHost.FindActive(button).GetComponent<ButtonGeneral>().GetChecked();
	}

	[Fact]
	public void J05_AcceptOnTheBriefingLoadsMap1Paused()
	{
		string screen = Play.StartMap1();
		Assert.Contains("scene: Game", screen);
		Assert.Contains("Text-01-Gold: 1500", screen);
		Assert.Contains("Text-02-Wood: 1000", screen);
		Assert.Contains("Text-Day-Counter: Day 1", screen);
		Assert.Contains("Text-TutorialHeadline: Welcome sailor!", screen);
		// The world dump shows time 0.0 and speed 0.0, so the map loads paused while the first
		// tutorial page is open.
		string world = Play.Do("world");
		Assert.Contains("day: 1 time: 0.0 speed: 0.0 current player: 0", world);
		Assert.Contains("player Player_0 id 0 ai 0 resources 1500/1000/700/0/100", world);
		Assert.Contains("island Ilha Esquecida type 12 owner -1 at (0.0, 0.0)", world);
		Assert.Contains("island Iron island type 13 owner -1 at (14.0, 2.0)", world);
		Assert.Contains("ship Boat type 1 owner 0 at (-5.0, 0.0) idle", world);
		// closing the tutorial page starts the clock
		Play.Do("click Button-Exit");
		Assert.Contains("speed: 1.0", Play.Do("world"));
	}

	[Fact]
	public void J06_RandomGameHasTheChosenIslandsPlayersAndPirates()
	{
		Play.NewInstall("campaignMaxMapPlayed 1");
		// Hovering a slider at 0 drives it to its minimum (4 islands), and hovering at 5000 drives
		// it to the free-version maximum (2 players); the hidden-islands box starts checked, so
		// this click clears it.
		string screen = Play.Do("click Button-Random", "hover Button-Slider1 0", "hover Button-Slider2 5000", "click CheckBox-Hidden");
		Assert.Contains("Text-Slider1: 4", screen);
		Assert.Contains("Text-Slider2: 2", screen);
		Assert.Contains("[CheckBox-Pirates] checked", screen);
		Assert.Contains("[CheckBox-Hidden] notchecked", screen);
		Play.Do("click Button-Accept");
		string world = Play.Do("world");
		// Counting "\nisland " only finds island lines that follow a newline, so four matches
		// means four islands, one per slider step set above.
		Assert.Equal(4, Count(world, "\nisland "));
		Assert.Contains("player Player_0 id 0 ai 0 resources 500/600/500/0/0", world);
		Assert.Contains("player Player_1 id 1 ai 1 resources 500/600/500/0/0", world);
		// Player 10 exists because the pirates box stayed checked; no resources are asserted for
		// it.
		Assert.Contains("player Player_10 id 10 ai 10", world);
		// At least one island of type 501 to 503 must belong to player 10.
		Assert.Matches("island [^\n]* type 50[1-3] owner 10 ", world);
		// no hidden types (11-13, 111-113)
		Assert.DoesNotMatch("type 1?1[1-3] ", world);
	}

	/// <summary>
	/// Splitting on part gives one more piece than there are non-overlapping matches: "a-b-c" split
	/// on "-" is three pieces, so 2; a text without the part gives one piece, so 0.
	/// </summary>
	static int Count(string text, string part)
	{
		return text.Split(new string[] { part }, StringSplitOptions.None).Length - 1;
	}

	[Fact]
	public void J08_ArrowsAndWheelMoveAndZoomTheCameraWithinLimits()
	{
		// paused, so no tutorial page opens over the map
		Play.StartMap1();
		Play.Do("click Button-Exit", "click Button-GamePause");
		// The start position is taken after pausing, so the camera's later moves come only from
		// the keys and wheel.
		Vector3 start = Camera();
		Play.Do("key Right");
		Assert.True(Camera().x > start.x);
		Play.Do("scroll 1");
		// One wheel step up raises the camera by exactly one unit, compared to three decimals.
		Assert.Equal(start.y + 1, Camera().y, 3);
		Play.Do("scroll -1", "scroll -1");
		// Two steps down from start + 1 must end at start - 1, so up and down steps are the same
		// size.
		Assert.Equal(start.y - 1, Camera().y, 3);
		// map 1 spans x 0..14: the camera stops at its east edge and at the lowest height 7
		for (int i = 0; i < 30; i++)
		{
			// The loop runs far more steps than the map needs, so both the east-edge clamp and the
			// height clamp are reached before the checks.
			Play.Do("key Right", "scroll -1");
		}
		Assert.Equal(14f, Camera().x, 3);
		Assert.Equal(7f, Camera().y, 3);
	}

	[Fact]
	public void J09_SpeedButtonsStopRunAndHastenTimeAndShips()
	{
		StartMap3();
		// Sending the boat to a far island gives the world something that moves, so a paused and a
		// running clock can be told apart.
		Play.Do("click Boat", "click MEGA Wood island", "click Button-SendShipResources");
		Play.Do("click Button-GamePause");
		Assert.True(Checked("Button-GamePause"));
		string before = Play.Do("world");
		Assert.Contains("moving to MEGA Wood island", before);
		// The whole dump must stay identical over a wait while paused: neither time nor the ship
		// may change.
		Assert.Equal(before, Play.Do("wait 2", "world"));

		Play.Do("click Button-GamePlay");
		Assert.True(Checked("Button-GamePlay"));
		Assert.False(Checked("Button-GamePause"));
		float t = SeaEmpire3Engine.globalGameTime;
		Play.Do("wait 0.75");
		// At play speed a wait of 0.75 must add exactly 1 to the game time (to two decimals), and
		// at fast speed it must add 2, so fast doubles the rate.
		Assert.Equal(t + 1f, SeaEmpire3Engine.globalGameTime, 2);
		Assert.NotEqual(before, Play.Do("world"));

		Play.Do("click Button-GameFast");
		Assert.True(Checked("Button-GameFast"));
		// Only one speed button is checked at a time: choosing fast clears play, as play cleared
		// pause.
		Assert.False(Checked("Button-GamePlay"));
		t = SeaEmpire3Engine.globalGameTime;
		Play.Do("wait 0.75");
		Assert.Equal(t + 2f, SeaEmpire3Engine.globalGameTime, 2);
	}

	[Fact]
	public void J10_ObjectivesListTheGoalsWithTheirState()
	{
		StartMap3();
		string screen = Play.Do("click Button-GameObjectives");
		Assert.Contains("menu: 90", screen);
		Assert.Contains("Text-MapName: Mission 3: Your growing empire", screen);
		Assert.Contains("Objective0Text: Have 5 villages at the end", screen);
		Assert.Contains("Objective2Text: Complete in 65 days (optional)", screen);
		// At the start every goal shows the pending image, and no fourth objective row is active
		// on this map.
		Assert.Equal("imgPending", GameHost.FindActive("Objective0Icon").GetComponent<GUITexture>().texture.name);
		Assert.Null(GameHost.FindActive("Objective3Icon"));
		// Opening the objectives stops the clock (multiplier 0), and closing them restores normal
		// speed 1.
		Assert.Equal(0f, SeaEmpire3Engine.speedMultiplier);
		screen = Play.Do("click Button-Exit");
		Assert.Contains("menu: 0", screen);
		Assert.Equal(1f, SeaEmpire3Engine.speedMultiplier);
	}

	[Fact]
	public void J11_TutorialShowsUnlockedPagesAndStopsAtTheEnds()
	{
		Play.StartMap1();
		// the second page opens by itself a moment after the first is closed
		Assert.Contains("Text-Page: Page 2/2", Play.Do("click Button-Exit", "wait 1"));
		// Closes the second page so that the tutorial button below reopens it from the map.
		Play.Do("click Button-Exit");
		// The tutorial button reopens at the last unlocked page, not the first.
		string screen = Play.Do("click Button-GameTutorial");
		Assert.Contains("menu: 91", screen);
		Assert.Contains("Text-Page: Page 2/2", screen);
		Assert.Contains("Text-TutorialHeadline: View controls", screen);
		// Next on the last page and Prev on the first page leave the page unchanged.
		Assert.Contains("Text-Page: Page 2/2", Play.Do("click Button-Next"));
		screen = Play.Do("click Button-Prev");
		Assert.Contains("Text-Page: Page 1/2", screen);
		Assert.Contains("Text-TutorialHeadline: Welcome sailor!", screen);
		Assert.Contains("Text-Page: Page 1/2", Play.Do("click Button-Prev"));
		Assert.Contains("menu: 0", Play.Do("click Button-Exit"));
	}

	[Fact]
	public void J12_EscapeAndMenuKeyInAGame()
	{
		StartMap3();
		// In a running map Escape opens the exit dialog (menu 80), and a second Escape closes it.
		Assert.Contains("menu: 80", Play.Do("key Escape"));
		Assert.Contains("menu: 0", Play.Do("key Escape"));
		Play.Do("click Button-GameObjectives");
		Assert.Contains("menu: 0", Play.Do("key Escape"));
		Play.Do("click Ilha Esquecida");
		// From the shipyard, buildings and marketplace panels, Escape goes back to the island
		// panel (menu 2), and only a further Escape reaches the plain map.
		Assert.Contains("menu: 2", Play.Do("click Button-Shipyard", "key Escape"));
		Assert.Contains("menu: 2", Play.Do("click Button-Buildings", "key Escape"));
		Assert.Contains("menu: 2", Play.Do("click Button-Marketplace", "key Escape"));
		Assert.Contains("menu: 0", Play.Do("key Escape"));
		// The Menu key opens the in-game settings (menu 92), the same screen the submenu button
		// opens.
		Assert.Contains("menu: 92", Play.Do("key Menu"));
	}

	[Fact]
	public void J13_ExitDialogClosesOrLeavesWithoutSaving()
	{
		Play.StartMap1();
		// The tutorial page is closed first, so Escape reaches the exit dialog.
		string screen = Play.Do("click Button-Exit", "key Escape");
		Assert.Contains("menu: 80", screen);
		Assert.Contains("Text-Headline: EXIT GAME", screen);
		Assert.Contains("Text-Info: Would you like to save the game?", screen);
		Assert.Contains("menu: 0", Play.Do("click Button-Close"));
		// Closing the dialog resumes the clock at normal speed.
		Assert.Equal(1f, SeaEmpire3Engine.speedMultiplier);
		screen = Play.Do("key Escape", "click Button-NoSave");
		// after a campaign map the menu scene opens on the campaign screen
		Assert.Contains("scene: Menu", screen);
		Assert.Contains("menu: 500", screen);
		// Leaving without saving keeps Continue disabled on the main menu.
		Assert.Contains("[Button-ContinueGame] disabled", Play.Do("click Button-Exit"));
	}

	[Fact]
	public void J35_J36_J37_InGameSettingsToggleSoundGraphicAndLanguage()
	{
		Play.StartMap1();
		string screen = Play.Do("click Button-Exit", "click Button-GameSubmenu");
		Assert.Contains("menu: 92", screen);
		Assert.Contains("[CheckBox-Sound] checked", screen);
		screen = Play.Do("click CheckBox-Sound");
		Assert.Contains("[CheckBox-Sound] notchecked", screen);
		Assert.True(GameObject.Find("MusicGame").GetComponent<AudioSource>().mute);
		screen = Play.Do("click CheckBox-Graphic");
		Assert.Contains("[CheckBox-Graphic] notchecked", screen);
		Assert.Equal(0, SeaEmpire3Engine.settingsGraphicEnabled);
		// The language boxes show the active language as notchecked, as the menu's language test
		// also shows for English.
		screen = Play.Do("click CheckBox-Language-DE");
		Assert.Contains("Text-Headline: EINSTELLUNG", screen);
		Assert.Contains("[CheckBox-Language-DE] notchecked", screen);
		screen = Play.Do("click Button-Exit");
		Assert.Contains("menu: 0", screen);
		// The map's texts switch language at once, without reloading.
		Assert.Contains("Text-Day-Counter: Tag 1", screen);
		// Settings end up in PlayerPrefs.txt as tab-separated key and value lines; the sound value
		// is stored as 0 when muted.
		string prefs = File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"));
		Assert.Contains("settingsSoundsEnabled\t0", prefs);
		Assert.Contains("settingsGraphicEnabled\t0", prefs);
		Assert.Contains("language\tDE", prefs);
	}

	[Fact]
	public void J40_BannerInTheFreeVersionOnlyDuringAGame()
	{
		Assert.Contains("banner: shown", Play.StartMap1());
		// Leaving the map with no save removes the banner from the menu screen.
		Assert.DoesNotContain("banner", Play.Do("key Escape", "click Button-NoSave"));

		Play.NewInstall();
		Play.BuyFullVersion();
		// With the full version there is no free-version info screen, so Campaign, Accept, Accept
		// loads map 1 directly.
		string screen = Play.Do("click Button-Campaign", "click Button-Accept", "click Button-Accept");
		Assert.Contains("scene: Game", screen);
		Assert.DoesNotContain("banner", screen);
	}
}
