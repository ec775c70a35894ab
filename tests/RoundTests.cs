/*
 * Plays level 1, the round, and checks each game mode's rules: scoring, the power bar, the ball
 * count, the countdown, turns, practice spot moves, game over, pause, the keeper's dives, the
 * striker, the cameras and the HUD. The base constructor loads level 1 before any mode is chosen,
 * so Round sets the static mode, reloads the level and, by default, clicks past the prompt. Kicks
 * are sent as kick commands at screen points projected from world aims through the main camera.
 * Shots follows every kick with 4.1 s, the time the ball needs to come back, so each shot count
 * maps directly onto game state.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene 1, the round.</summary>
public class RoundTests : Play
{
	/// <summary>
	/// inner and outer are aims on the target's two rings; over is aimed high above the goal and
	/// scores nothing, so the tests use it as a miss.
	/// </summary>
	static readonly Vector3 inner = new Vector3(-2.5f, 1.9f, -19.1f), outer = new Vector3(-2.5f, 2.9f, -20.1f), over = new Vector3(0f, 8f, -21.5f);

	public RoundTests() : base(1)
	{
	}

	/// <summary>Scene 1 in the mode, past the touch-to-play prompt.</summary>
	void Round(game_status mode, bool play = true)
	{
		// GameStatus is static and is read when the scene starts, so it must be set before Load.
		throwball.GameStatus = mode;
		Engine.Load(1);
		Engine.Frame();
		Do(play ? "click touchtoplay" : "");
	}

	/// <summary>
	/// Projects a world point to screen pixels through Camera.main.
	/// </summary>
	static Vector3 Screen(Vector3 world) => Camera.main.WorldToScreenPoint(world);

	/// <summary>The start's kick command, released over the aimed world point.</summary>
	static string Kick(Vector3 aim) => FormattableString.Invariant($"kick {Screen(aim).x} {Screen(aim).y}");

	/// <summary>Each kick at its aim, with the 4.1 s after it that bring the ball back.</summary>
	static void Shots(params Vector3[] aims)
	{
		foreach (Vector3 aim in aims)
		{
			// The kick test shows the ball still moving at 3.9 s and stopped by 4.1 s.
			Do(Kick(aim), "wait 4.1");
		}
	}

	/// <summary>
	/// n copies of the miss aim, one for each shot.
	/// </summary>
	static Vector3[] Misses(int n) => Enumerable.Repeat(over, n).ToArray();

	static string Text(string name) => Get<GUIText>(name).text;

	static string Texture(string name) => Get<GUITexture>(name).texture.name;

	static bool Shown(string name) => Find(name).activeInHierarchy;

	static Vector3 Position(string name) => Find(name).transform.position;

	[Fact]
	public void IntroWaitsOnSpotOneUntilThePromptIsClicked()
	{
		// Vector3 prints one decimal, so y 0.3799974 shows as 0.4.
		Assert.Equal("(0.0, 0.4, 0.0)", Position("soccer_ball").ToString());
		Assert.True(Playing("Main Camera", "camera movement"));
		Assert.True(throwball.is_intro_playing);
		Do("click touchtoplay");
		Assert.False(Playing("Main Camera", "camera movement"));
		// The prompt is destroyed, not just hidden, so Find returns null.
		Assert.Null(Find("touchtoplay"));
		Assert.False(throwball.is_intro_playing);
	}

	[Theory]
	[InlineData(game_status.Target)]
	[InlineData(game_status.Chance)]
	[InlineData(game_status.TimeBase)]
	[InlineData(game_status.Player2)]
	[InlineData(game_status.Practic)]
	public void EachModeShowsItsDisplayAtTheStart(game_status mode)
	{
		Round(mode, false);
		// Only TimeBase shows the next button, the time icon and the "1:00" clock; Chance and
		// Player2 show five balls, and only Player2 shows the player indicator.
		Assert.Equal(mode == game_status.TimeBase, Shown("btn next"));
		Assert.Equal(mode == game_status.Chance || mode == game_status.Player2, Shown("balls") && Texture("balls") == "balls5");
		Assert.Equal(mode == game_status.TimeBase ? "1:00" : "", Text("time"));
		Assert.Equal(mode == game_status.TimeBase, Shown("time icon"));
		Assert.Equal(mode == game_status.Player2, Shown("player"));
	}

	[Fact]
	public void AKickFliesToTheAimedPointAndTheBallComesBackToASpot()
	{
		Round(game_status.TimeBase);
		Rigidbody ball = Get<Rigidbody>("soccer_ball");
		// Pressing over the ball spawns the click marker for one frame, and releasing over the aim
		// fires the kick.
		Engine.MouseAt(Screen(ball.transform.position));
		Engine.MouseButton(true);
		Engine.Frame();
		Assert.NotNull(Find("click(Clone)"));
		Engine.MouseAt(Screen(over));
		Engine.MouseButton(false);
		Engine.Frame();
		Assert.Null(Find("click(Clone)"));
		// Velocity is twice the offset from the ball at y 0.3799974 to the aim; for over at (0, 8,
		// -21.5) that is (0, 15.24, -43).
		Assert.Equal(0f, (ball.velocity - (over - new Vector3(0f, 0.3799974f, 0f)) * 2f).magnitude, 2);
		Do("click btn next");
		Assert.Equal(0f, ball.velocity.magnitude);
		// The ball returns to one of three spots, at x 0, -13.2 or 13.2.
		Assert.Contains(Position("soccer_ball").ToString(), new[] { "(0.0, 0.4, 0.0)", "(-13.2, 0.4, 0.0)", "(13.2, 0.4, 0.0)" });
		Do(Kick(over), "wait 3.9");
		Assert.NotEqual(0f, ball.velocity.magnitude);
		Do("wait 0.2");
		Assert.Equal(0f, ball.velocity.magnitude);
	}

	[Fact]
	public void TheInnerTargetScoresFiftyTheOuterThirtyAndTheBannerShowsWhileGoalPlays()
	{
		Round(game_status.Practic);
		// Scores print as three zero-padded digits; inner adds 50 and outer adds 30, so 50 + 30
		// gives "080".
		Do(Kick(inner), "wait 0.6");
		Assert.Equal("050", Text("score"));
		Assert.True(Shown("goal") && Playing("goal", "Goal"));
		// The goal banner is hidden by 2.1 s after the kick.
		Do("wait 1.5");
		Assert.False(Shown("goal"));
		Do("wait 2");
		Shots(outer);
		Assert.Equal("080", Text("score"));
	}

	[Fact]
	public void TargetLosesATenthOfTheBarAShotGetsPartBackOnAHitAndEndsWhenEmpty()
	{
		Round(game_status.Target);
		// The bar is the width of the drawn power bar image, starting at Screen.width, 1280.
		float Bar() => GUI.drawn.Single(d => d.image.name == "power bar").position.width;
		Assert.Equal(1280f, Bar());
		Shots(over);
		// A miss costs a tenth: 1280 - 128 = 1152.
		Assert.Equal(1152f, Bar(), 2);
		Shots(inner);
		// The hit also costs 128 but ends only 16 lower, at 1136, so it returns 112.
		Assert.Equal(1136f, Bar(), 2);
		// 1136 - 8 × 128 = 112 is left, less than one shot's cost, so the eleventh shot empties
		// the bar.
		Shots(Misses(8));
		Assert.False(Shown("result panel"));
		Shots(over);
		Assert.True(Shown("result panel"));
	}

	[Fact]
	public void ChanceCountsFiveBallsGivesOneBackOnAHitAndEndsAtNone()
	{
		Round(game_status.Chance);
		// A hit gives back the ball it used, so the display stays at five.
		Shots(inner);
		Assert.Equal("balls5", Texture("balls"));
		Shots(Misses(4));
		Assert.Equal("balls1", Texture("balls"));
		Assert.False(Shown("result panel"));
		Shots(over);
		Assert.True(Shown("result panel"));
	}

	[Fact]
	public void TimedCountsDownRoundsClampsAtZeroAndEndsAfterTheNextShot()
	{
		Round(game_status.TimeBase);
		// With 60 - 14.38 = 45.62 s left, the clock shows "00:46"; 46 s more passes zero and the
		// clock stays at "00:00".
		Do("wait 14.38");
		Assert.Equal("00:46", Text("time"));
		Do("wait 46");
		Assert.Equal("00:00", Text("time"));
		// Reaching zero does not end the round; the next shot does.
		Assert.False(Shown("result panel"));
		Shots(over);
		Assert.True(Shown("result panel"));
	}

	[Fact]
	public void TwoPlayersTakeTurnsWithTheirOwnScoresAndTheLeaderWins()
	{
		Round(game_status.Player2);
		Shots(inner);
		// After each shot the display switches to the next player and shows that player's own
		// score.
		Assert.Equal(("player2", "000"), (Texture("player"), Text("score")));
		Shots(over);
		Assert.Equal(("player1", "050"), (Texture("player"), Text("score")));
		// Ten shots in all, five each; player1 leads 50 to 0.
		Shots(Misses(7));
		Assert.False(Shown("2 player result"));
		Shots(over);
		Assert.True(Shown("2 player result"));
		Assert.Equal("player1 wins", Texture("winner"));
	}

	[Fact]
	public void TwoPlayersWithEqualScoresTie()
	{
		Round(game_status.Player2);
		// Ten misses leave both players at 0.
		Shots(Misses(10));
		Assert.Equal("tie", Texture("winner"));
	}

	[Fact]
	public void PracticeMovesTheSpotEveryThirdShotAndNeverEnds()
	{
		Round(game_status.Practic);
		Shots(over);
		// Two shots log one move and twelve log four.
		Assert.DoesNotContain("tempno", log.ToString());
		Shots(over);
		// The digit after the first "tempno  = " is the spot number, 1 to 3, and indexes the three
		// spot x values.
		string spot = log.ToString().Split("tempno  = ")[1].Substring(0, 1);
		Assert.Equal(new[] { 0f, -13.18345f, 13.18345f }[int.Parse(spot) - 1], Position("soccer_ball").x);
		Shots(Misses(10));
		Assert.Equal(5, log.ToString().Split("tempno").Length);
		Assert.False(Shown("result panel"));
	}

	[Fact]
	public void GameOverShowsTheScoreAndSavesTheBestOnlyWhenBeaten()
	{
		Round(game_status.Chance);
		// Five misses score 0, which does not beat the missing best, so no best score is stored.
		Shots(Misses(5));
		Assert.Equal(("0", "0"), (Text("total score"), Text("best score")));
		Assert.False(PlayerPrefs.HasKey("best_score2"));
		Assert.Contains("AdsManager.ShowUnityAdmob", log.ToString());
		Round(game_status.Chance);
		// The inner hit gives its ball back, so six shots use up the five balls.
		Shots(Misses(4).Prepend(inner).Append(over).ToArray());
		Assert.Equal(("50", "50", 50), (Text("total score"), Text("best score"), PlayerPrefs.GetInt("best_score2")));
		Round(game_status.Chance);
		Shots(Misses(5));
		Assert.Equal(("0", "50", 50), (Text("total score"), Text("best score"), PlayerPrefs.GetInt("best_score2")));
		Do("tap result panel/btn quit");
		Assert.Contains("Application.Quit", log.ToString());
		Do("click result panel/btn replay");
		Assert.Contains("Loaded level 0", log.ToString());
	}

	[Fact]
	public void PauseStopsTimeAndItsButtonsResumeRetryOrGoToTheMenu()
	{
		Round(game_status.Practic);
		Do("click btn pause");
		Assert.True(Time.timeScale == 0f && Shown("pause") && Shown("commen"));
		Assert.Contains("AdsManager.ShowUnityAdmob", log.ToString());
		Do("tap pause/btn resume");
		Assert.True(Time.timeScale == 1f && !Find("pause").active && !Find("commen").active);
		// The log already holds the earlier level 1 loads, so it is cleared and only the retry's
		// load can match.
		log.GetStringBuilder().Clear();
		Do("click btn pause", "click pause/btn retry");
		Assert.True(Time.timeScale == 1f && log.ToString().Contains("Loaded level 1"));
		Do("click btn pause", "click pause/btn mainmenu");
		Assert.True(Time.timeScale == 1f && log.ToString().Contains("Loaded level 0"));
	}

	[Fact]
	public void BackKeyLoadsTheMenuOnAndroidOnly()
	{
		// On desktop the back key does nothing here.
		Do("key escape");
		Assert.DoesNotContain("Loaded level 0", log.ToString());
		Do("platform android", "key escape");
		Assert.Contains("Loaded level 0", log.ToString());
	}

	[Fact]
	public void TheKeeperDivesFollowsTheBallEarlyReturnsToIdleAndFacesTheBall()
	{
		Round(game_status.Practic);
		Do(Kick(inner));
		// Steps at most 50 frames until the keeper leaves idle, so a keeper that never dives fails
		// the test instead of looping forever.
		for (int frame = 0; frame < 50 && goal_keeper.goalkeeperstate == goalkeeper.idle; frame++)
		{
			Engine.Frame();
		}
		Assert.Equal(goalkeeper.LeftUp, goal_keeper.goalkeeperstate);
		Assert.True(Playing("keeper", "left_up"));
		Engine.Frame();
		// One frame into the dive, the keeper's x tracks the ball's within 0.2.
		Assert.Equal(Position("soccer_ball").x, Position("keeper").x, 0.2);
		Do("wait 1.6");
		Assert.Equal(goalkeeper.idle, goal_keeper.goalkeeperstate);
		Assert.True(Playing("keeper", "idle"));
		Do("wait 3");
		Vector3 toBall = Position("soccer_ball") - Position("keeper");
		toBall.Normalize();
		// A dot above 0.99 means facing the ball within about 8 degrees.
		Assert.True(Vector3.Dot(Find("keeper").transform.forward, toBall) > 0.99f);
		Assert.StartsWith("kit", Get<Renderer>("keeper").material.mainTexture.name);
	}

	/// <summary>Sends the ball along z at that speed into the zone, for one frame.</summary>
	static void Through(string zone, float speed)
	{
		// Starts 0.8 before the zone on the side the ball comes from: a negative speed moves
		// toward -z, so the ball starts at +0.8.
		Find("soccer_ball").transform.position = Position(zone) + new Vector3(0f, 0f, speed < 0f ? 0.8f : -0.8f);
		Get<Rigidbody>("soccer_ball").velocity = new Vector3(0f, 0f, speed);
		Engine.Frame();
	}

	[Theory]
	[InlineData("centerhigh", goalkeeper.central_highcatch, "gk_highcatch")]
	[InlineData("centerlow", goalkeeper.central_lowcatch, "gk_low_catch")]
	[InlineData("centermedium", goalkeeper.central_lowcatch, "gk_central_catch")]
	[InlineData("left_down", goalkeeper.lft_down, "left_down")]
	[InlineData("left_high_jump", goalkeeper.idle, "long_left_catch")]
	[InlineData("left_up", goalkeeper.LeftUp, "left_up")]
	[InlineData("rght_down", goalkeeper.rght_down, "rght_down")]
	[InlineData("right_high_jumpdown", goalkeeper.RightUp, "rght_up")]
	[InlineData("right_longhigh_jump", goalkeeper.rght_longup, "gk_long_right_catch")]
	[InlineData("RightUpCatchTrigger", goalkeeper.RightUp, "rght_up")]
	public void EachSaveZoneStartsItsDiveForAFastBallComingIn(string zone, goalkeeper state, string clip)
	{
		Round(game_status.Practic);
		Through(zone, -20f);
		Assert.Equal(state, goal_keeper.goalkeeperstate);
		Assert.True(Playing("keeper", clip));
	}

	[Fact]
	public void SaveZonesIgnoreSlowOrOutgoingBallsAndABusyKeeperButCentermediumInterrupts()
	{
		Round(game_status.Practic);
		// A speed of -4 is too slow and +20 moves outward, so neither starts a dive.
		Through("left_up", -4f);
		Through("left_up", 20f);
		Assert.Equal(goalkeeper.idle, goal_keeper.goalkeeperstate);
		// Play's constructor resets this static state for each test.
		goal_keeper.goalkeeperstate = goalkeeper.RightUp;
		Through("centerlow", -20f);
		Assert.Equal(goalkeeper.RightUp, goal_keeper.goalkeeperstate);
		// centermedium starts its dive even while the keeper is busy.
		Through("centermedium", -20f);
		Assert.Equal(goalkeeper.central_lowcatch, goal_keeper.goalkeeperstate);
	}

	[Fact]
	public void TheLongRightDiveGoesBackToIdle()
	{
		Round(game_status.Practic);
		Through("right_longhigh_jump", -20f);
		Do("wait 1.1");
		Assert.Equal(goalkeeper.idle, goal_keeper.goalkeeperstate);
	}

	[Fact]
	public void ABallThroughADirectionZoneTurnsTheStrikerWhoRunsWhileForwardIsHeld()
	{
		Round(game_status.Practic);
		// Play's constructor resets Vertical to 0, so the held axis is set here and released
		// below.
		Do("axis Vertical 1", Kick(inner), "wait 0.3");
		// The yaw must be within 1 degree of 90.
		Assert.Equal(90f, Find("SoccerPlayer").transform.eulerAngles.y, 1);
		Assert.True(Playing("SoccerPlayer", "run"));
		Do("axis Vertical 0", "wait 0.02");
		Assert.True(Playing("SoccerPlayer", "idle") && !Playing("SoccerPlayer", "run"));
	}

	[Fact]
	public void CamerasFollowAndFaceAndTheHudDrawsItsBars()
	{
		Round(game_status.Target);
		Do("wait 3");
		Transform follow = Find("Follow Camera").transform, ball = Find("soccer_ball").transform;
		// The follow camera stays 10 behind the ball on z and more than 4.5 above it.
		Assert.Equal(ball.position.z - 10f, follow.position.z, 2);
		Assert.True(follow.position.y > ball.position.y + 4.5f);
		Vector3 toBall = ball.position - follow.position, toCamera = Position("Main Camera") - Position("billboard");
		toBall.Normalize();
		// y is zeroed, so the billboard is checked only for facing the main camera horizontally.
		toCamera.y = 0f;
		toCamera.Normalize();
		Assert.True(Vector3.Dot(follow.forward, toBall) > 0.99f);
		Assert.True(Vector3.Dot(Find("billboard").transform.forward, toCamera) > 0.99f);
		Assert.Equal("(0.2, 3.3, 8.2)", Get<CameraState>("Main Camera").cameraPos.ToString());
		// At 1280 wide, the progress bar is drawn 100 down and 18 high, and the power bar at the
		// top, 9 high.
		Assert.Contains(GUI.drawn, d => d.image.name == "progress" && d.position.Equals(new Rect(0f, 100f, 1280f, 18f)));
		Assert.Contains(GUI.drawn, d => d.image.name == "power bar" && d.position.Equals(new Rect(0f, 0f, 1280f, 9f)));
	}
}
