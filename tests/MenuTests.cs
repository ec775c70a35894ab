/*
 * Drives the menu scene, level 0, through Program.Do command lines and direct Engine calls, then
 * checks saved settings, window states, animation clips and the captured log. The Play base
 * constructor runs first in every test: it clears PlayerPrefs, points Console at log, then loads
 * level 0 and runs one frame, so the first-run defaults are already stored when a test body
 * starts. Debug.Log and the Application calls write through Console, which is why so many checks
 * search log. Timed effects are pinned down by placing one wait just before the event and a short
 * one just after it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene 0, the menus.</summary>
public class MenuTests : Play
{
	/// <summary>
	/// Each entry is an object path under mainmenu, then a slash and the animation clip that slides
	/// that object out; the mode-button test splits each entry at the slash.
	/// </summary>
	static readonly string[] outs = { "btn_target/out_target", "btn_chance/out_chance", "btn_timed/out_timed", "btn_2player/out_2player",
		"btn_practes/out_practic", "btn2_moregames/btn2_out_moregames", "btn2_rate/btn2_out_rate", "btn2_speaker/btn2_out_exit" };

	/// <summary>
	/// Counts non-overlapping occurrences of text in the log, because splitting on n matches gives
	/// n + 1 pieces; for example "a X b X" split on "X" gives 3 pieces, so the count is 2.
	/// </summary>
	int Count(string text) => log.ToString().Split(text).Length - 1;

	[Fact]
	public void FirstRunStoresDefaultsPlaysTheSwipeAndStartsTheMusic()
	{
		// The first run stores playerteam 4 and 1 for the other three keys, and sound on plays the
		// swipe and starts the music.
		Assert.Equal(new[] { 4, 1, 1, 1 }, new[] { "playerteam", "oppentsteam", "sound", "Music" }.Select(PlayerPrefs.GetInt));
		Assert.Contains(Get<AudioSource>("btn_target").oneShots, s => s.clip.name == "swipe");
		Assert.True(Get<AudioSource>("Music").isPlaying);
		// No SendMessage in the menu's start-up may miss its receiver.
		Assert.DoesNotContain("no receiver", log.ToString());
	}

	[Fact]
	public void LaterRunsKeepTheSavedSettings()
	{
		// Wipes what the constructor's first run stored, so only the two keys set below exist when
		// level 0 is loaded again. GetInt returns 0 for a missing key, so oppentsteam reading 0
		// shows that the defaults are not written once any setting exists.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("playerteam", 2);
		PlayerPrefs.SetInt("sound", 0);
		Engine.Load(0);
		Engine.Frame();
		Assert.Equal(new[] { 2, 0, 0 }, new[] { "playerteam", "oppentsteam", "sound" }.Select(PlayerPrefs.GetInt));
		Assert.False(Get<AudioSource>("Music").isPlaying);
		Assert.Empty(Get<AudioSource>("btn_target").oneShots);
	}

	[Theory]
	[InlineData("btn_target", game_status.Target)]
	[InlineData("btn_chance", game_status.Chance)]
	[InlineData("btn_timed", game_status.TimeBase)]
	[InlineData("btn_2player", game_status.Player2)]
	[InlineData("btn_practes", game_status.Practic)]
	public void AModeButtonSlidesTheMenuOutAndLoadsTheRound(string button, game_status mode)
	{
		GameObject loading = Find("loading");
		// The second, different mode button is clicked too, and the mode must still be the first
		// one, so the menu takes only one mode choice.
		Do("click mainmenu/" + button, "click mainmenu/" + (button == "btn_chance" ? "btn_timed" : "btn_chance"));
		Assert.Equal(mode, throwball.GameStatus);
		Assert.All(outs, o => Assert.True(Playing("mainmenu/" + o.Split('/')[0], o.Split('/')[1])));
		// 1.58 s is too soon and 1.62 s is late enough, so the level loads between those two
		// times.
		Do("wait 1.58");
		Assert.False(loading.active);
		Assert.DoesNotContain("Loaded level 1", log.ToString());
		Do("wait 0.04");
		Assert.True(loading.active);
		Assert.Contains("Loaded level 1", log.ToString());
	}

	[Fact]
	public void HoverPlaysTheClickAndShowsThePressedTexture()
	{
		// Hover is sent as raw mouse messages rather than commands.
		Engine.Send(Find("btn_chance"), "OnMouseEnter");
		Assert.Contains(Get<AudioSource>("btn_chance").oneShots, s => s.clip.name == "click");
		Assert.Equal("btn_chance_pressed", Get<GUITexture>("btn_chance").texture.name);
		Engine.Send(Find("btn_chance"), "OnMouseExit");
		Assert.Equal("btn_chance", Get<GUITexture>("btn_chance").texture.name);
	}

	[Fact]
	public void StoreButtonsOpenTheirAddressesAndMoreGamesEveryOtherPress()
	{
		// Each of the three store buttons opens one address.
		Do("click btn2_moregames", "click btn2_rate", "click btn_adsfree");
		Assert.Equal(3, Count("Application.OpenURL"));
		// Three presses add only two openings, 3 to 5, so the presses alternate.
		Do("click btn_moregames", "click btn_moregames", "click btn_moregames");
		Assert.Equal(5, Count("Application.OpenURL"));
		// 1.4 s lets the team panel slide in before its adsfree button is clicked.
		Do("click btn_setting", "wait 1.4", "click team/adsfree", "wait 1");
		Assert.Equal(6, Count("Application.OpenURL"));
	}

	[Fact]
	public void CreditWindowBlocksTheMenuUntilHalfASecondAfterItCloses()
	{
		Do("click btn_credit");
		Assert.True(Find("credit").activeInHierarchy);
		// While credit is shown, menu clicks start no animations.
		Do("click btn_target", "click btn_team");
		Assert.False(Playing("btn_target", "out_target"));
		Assert.False(Playing("btn_team", "btn_team_selector"));
		// After 0.46 s the window is gone, but the menu stays blocked until 0.5 s, which the next
		// 0.04 s wait reaches.
		Do("click credit", "wait 0.46");
		Assert.False(Find("credit").activeInHierarchy);
		Assert.True(mainmenu.is_child_window_show);
		Do("wait 0.04");
		Assert.False(mainmenu.is_child_window_show);
		Do("click btn_target");
		Assert.True(Playing("btn_target", "out_target"));
	}

	[Fact]
	public void BackKeyClosesTheCreditWindowOnAndroidWithoutQuitting()
	{
		// On Android the back key closes an open child window first and does not quit.
		Do("platform android", "tap btn_credit", "key escape");
		Assert.False(Find("credit").activeInHierarchy);
		Assert.False(mainmenu.is_child_window_show);
		Assert.DoesNotContain("Quit", log.ToString());
	}

	[Fact]
	public void TheTeamMenusCreditAndHelpButtonsShowTheirWindows()
	{
		Do("click btn_credits");
		Assert.True(Find("credit").activeInHierarchy);
		Do("click credit", "wait 0.5", "click btn_help");
		Assert.True(Find("help").activeInHierarchy);
		Do("click help");
		Assert.False(Find("help").activeInHierarchy);
		Do("wait 0.6", "click btn_chance", "wait 1.7");
		Assert.Contains("Loaded level 1", log.ToString());
	}

	[Fact]
	public void SpeakerFlipsTheSoundSettingItsIconAndTheMusic()
	{
		Do("click btn2_speaker");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound_off", Get<GUITexture>("btn2_speaker").texture.name);
		Assert.False(Get<AudioSource>("Music").isPlaying);
		Do("click btn2_speaker");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound_on", Get<GUITexture>("btn2_speaker").texture.name);
		Assert.True(Get<AudioSource>("Music").isPlaying);
	}

	[Fact]
	public void BackKeyQuitsOnlyOnAndroidAndExitOnlyLogs()
	{
		// On desktop, exit and the back key only log.
		Do("click btn_exit", "key escape");
		Assert.Contains("exit", log.ToString());
		Assert.DoesNotContain("Quit", log.ToString());
		Do("platform android", "key escape");
		Assert.Contains("Application.Quit", log.ToString());
	}

	[Fact]
	public void TeamMenuPlayHidesTheMenuAndShowsTheTeamPanel()
	{
		Do("click btn_play");
		Assert.All(new[] { "btn_play", "btn_team", "btn_setting" }, b => Assert.True(Playing(b, b + "_selector")));
		Do("wait 1.4");
		Assert.False(Find("GameObject").activeInHierarchy);
		// GetInt returns 0 both for a stored 0 and for a missing key, so HasKey is what shows that
		// play wrote the value.
		Assert.Equal(0, PlayerPrefs.GetInt("is_tounament_match"));
		Assert.True(PlayerPrefs.HasKey("is_tounament_match"));
		Assert.True(Find("team").activeInHierarchy);
		Assert.Contains("presssesd", log.ToString());
	}

	[Fact]
	public void SettingShowsTheTeamPanelAndKeepsTheMenu()
	{
		Do("click btn_setting", "wait 1.4");
		Assert.True(Find("team").activeInHierarchy);
		Assert.True(Find("GameObject").activeInHierarchy);
		// Setting writes no tournament flag.
		Assert.False(PlayerPrefs.HasKey("is_tounament_match"));
	}

	[Fact]
	public void TournamentAsksForASceneThatIsNotThere()
	{
		Do("click btn_team", "wait 1.4");
		// LoadLevel by name logs this message with -1 when no registered level has that name.
		Assert.Contains("Level 'tournament' (-1) couldn't be loaded", log.ToString());
		Assert.Equal(2, PlayerPrefs.GetInt("is_tounament_match"));
		Assert.True(Find("GameObject").activeInHierarchy);
	}

	[Fact]
	public void TeamPanelPlayLoadsTheRoundAfterASecond()
	{
		// 1.4 s opens the panel; then 0.96 s and 0.04 s bracket the one-second delay before the
		// load.
		Do("click btn_play", "wait 1.4", "tap team/play", "wait 0.96");
		GameObject loading = Find("loading");
		Assert.False(loading.active);
		Do("wait 0.04");
		Assert.True(loading.active);
		Assert.Contains("Loaded level 1", log.ToString());
	}

	[Fact]
	public void TeamPanelBackShowsTheMenuAgain()
	{
		Do("click btn_play", "wait 1.4", "click team/back", "wait 1");
		Assert.True(Find("GameObject").activeInHierarchy);
		Assert.False(Find("team").activeInHierarchy);
		// The reset message is expected to find no receiver in this scene.
		Assert.Contains("SendMessage resetflage has no receiver!", log.ToString());
		Assert.All(new[] { "btn_play", "btn_team", "btn_setting" }, b => Assert.True(Playing(b, b + "_normal")));
	}
}
