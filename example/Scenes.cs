// The engine's part of the start: builds scene 0 (the menus) and scene 1 (the round) in code, as the
// scene files would, with every script on the object that the code finds it on and its public fields
// set. Art, sound and clips are blank placeholders with names and lengths.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The same two clips serve every button of both scenes.
	/// </summary>
	static readonly AudioClip click = Sound("click"), swipe = Sound("swipe");
	/// <summary>
	/// The next free cell of Gui's grid. Menu and Game each set it back to 0, so the pictures of
	/// each scene start again at the first cell.
	/// </summary>
	static int slot;

	/// <summary>
	/// The order gives the level numbers that Engine.Load takes: 0 is the menus and 1 the round.
	/// Clearing first keeps a second call from adding them twice.
	/// </summary>
	public static void Register()
	{
		Engine.levels.Clear();
		Engine.levels.Add(("menu", Menu));
		Engine.levels.Add(("game", Game));
	}

	/// <summary>
	/// The position is set after the parent, so x, y and z are local to the parent when there is
	/// one. With active false the object is inactive from the start.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0f, float y = 0f, float z = 0f, bool active = true)
	{
		var o = new GameObject(name);
		if (parent != null)
		{
			o.transform.parent = parent.transform;
		}
		o.transform.localPosition = new Vector3(x, y, z);
		o.SetActive(active);
		return o;
	}

	static Texture2D Tex(string name) => new Texture2D(1, 1) { name = name };

	static Texture2D[] Texs(params string[] names) => names.Select(Tex).ToArray();

	/// <summary>
	/// Samples are the seconds times 44100, at 44100 a second, so the clip's length comes back as
	/// the seconds asked for: 0.5 gives 22050 samples.
	/// </summary>
	static AudioClip Sound(string name, float seconds = 0.5f) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);

	/// <summary>
	/// The fields are set as soon as the component is added, before any frame runs, so each
	/// script's Start, which Engine.Frame calls later, already sees them.
	/// </summary>
	static T Add<T>(GameObject o, Action<T> set = null) where T : Component, new()
	{
		T c = o.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	/// <summary>A GUI picture in the next free place of a grid of 8 by 8 on the screen, or over the whole screen.</summary>
	static GUITexture Gui(GameObject o, string texture, bool whole = false)
	{
		// Whole-screen pictures take no cell. Cells are 160 by 90, eight to a row, each holding a
		// 140 by 70 picture 10 in from its corner: cell 9 is column 1, row 1, at (170, 100).
		int i = whole ? 0 : slot++;
		var inset = whole ? new Rect(0f, 0f, Screen.width, Screen.height) : new Rect(i % 8 * 160 + 10, i / 8 * 90 + 10, 140, 70);
		return Add<GUITexture>(o, g => { g.pixelInset = inset; g.texture = Tex(texture); });
	}

	/// <summary>
	/// The clips are only added, not set as the default clip, so the Animation plays nothing by
	/// itself until a script asks for a clip.
	/// </summary>
	static UnityEngine.Animation Clips(GameObject o, float length, params string[] names)
	{
		var a = Add<UnityEngine.Animation>(o);
		foreach (string n in names)
		{
			a.AddClip(new AnimationClip { name = n, length = length }, n);
		}
		return a;
	}

	static void Box(GameObject o, float sx, float sy, float sz, bool trigger)
	{
		Add<BoxCollider>(o, b => { b.size = new Vector3(sx, sy, sz); b.isTrigger = trigger; });
	}

	static void Menu()
	{
		slot = 0;
		// Scripts run in the order that their objects are made: the credit and help windows come after
		// the menu buttons, so that the back key that closes one is not also read as a quit.
		GameObject music = Obj("Music"), menu = Obj("GameObject"), main = Obj("mainmenu");
		// ToList makes the objects at once and in this order, which the order of the scripts
		// depends on.
		var controllers = new[] { ("btn_play", Btn.Play), ("btn_team", Btn.Tournament), ("btn_setting", Btn.Setting),
			("btn_moregames", Btn.MoreGames), ("btn_adsfree", Btn.AdsFree), ("btn_credits", Btn.Credit), ("btn_help", Btn.Helps) }
			.Select(b => (Obj(b.Item1, menu), b.Item2)).ToList();
		var buttons = new[] { ("btn_target", MainButton.Target, "out_target"), ("btn_chance", MainButton.Chance, "out_chance"),
			("btn_timed", MainButton.Timed, "out_timed"), ("btn_2player", MainButton.Player2, "out_2player"), ("btn_practes", MainButton.Practis, "out_practic"),
			("btn2_moregames", MainButton.MoreApps, "btn2_out_moregames"), ("btn2_rate", MainButton.Rateus, "btn2_out_rate"),
			("btn_credit", MainButton.Credit, null), ("btn_exit", MainButton.Exit, null) }.Select(b => (Obj(b.Item1, main), b.Item2, b.Item3)).ToList();
		GameObject speaker = Obj("btn2_speaker", main), credit = Obj("credit", active: false), help = Obj("help", active: false);
		GameObject team = Obj("team", active: false), loading = Obj("loading", active: false);
		Add<AudioSource>(music, s => { s.clip = Sound("music", 60f); s.loop = true; });
		Add<musiconoff>(music);
		foreach (var (b, type) in controllers)
		{
			Add<AudioSource>(b);
			Clips(b, 0.5f, b.name + "_selector", b.name + "_normal");
			Add<MainMenuController>(b, c =>
			{
				c.BtnType = type;
				c.level_guitexture = Gui(b, b.name);
				c.level_tex2d = Texs(b.name, b.name + "_pressed");
				c.click_BtnSound = click;
				c.swipeSound = swipe;
				c.selection_team = team;
				// The help button opens the help window; every other controller gets the credit
				// window.
				c.gameobject = type == Btn.Helps ? help : credit;
			});
		}
		foreach (var (b, type, clip) in buttons)
		{
			Add<AudioSource>(b);
			if (clip != null)
			{
				Clips(b, 0.5f, clip);
			}
			Add<mainmenu>(b, m =>
			{
				m.btnsType = type;
				m.level_guitexture = Gui(b, b.name);
				m.level_tex2d = Texs(b.name, b.name + "_pressed");
				m.click_btnsSound = click;
				m.swipeSound = swipe;
				m.loading = loading;
				m.creditgobj = credit;
			});
		}
		Add<AudioSource>(speaker);
		Clips(speaker, 0.5f, "btn2_out_exit");
		Add<Speaker>(speaker, s =>
		{
			s.speaker = Gui(speaker, "sound_on");
			s.SoundOnTexture = Tex("sound_on");
			s.s_off = Tex("sound_off");
			s.btnSound = click;
		});
		// The credit and help windows both cover the whole screen and run the same credit script.
		Gui(credit, "credit", true);
		Add<credit>(credit);
		Gui(help, "help", true);
		Add<credit>(help);
		foreach (var (name, type) in new[] { ("play", MenuAction.Play), ("back", MenuAction.Back), ("adsfree", MenuAction.Adsfree) })
		{
			// Made under team, these buttons stay hidden while the team panel is inactive.
			GameObject b = Obj(name, team);
			Add<AudioSource>(b);
			Add<menu_play_back>(b, p =>
			{
				p.BtnType = type;
				p.level_guitexture = Gui(b, name);
				p.level_tex2d = Texs(name, name + "_pressed");
				p.click_BtnSound = click;
				p.swipeSound = swipe;
				p.loading = loading;
				p.gameobject = team;
				p.mainmenu = menu;
			});
		}
		Gui(loading, "loading", true);
		Gui(Obj("flag"), "flag");
	}

	static void Game()
	{
		slot = 0;
		GameObject camera = Obj("Main Camera", x: 0.18f, y: 3.33f, z: 8.2f);
		// Camera.main looks for an active camera with this tag, so this camera is the main one.
		// The Follow Camera has no tag, so it never is.
		camera.tag = "MainCamera";
		camera.transform.eulerAngles = new Vector3(11f, 181.2f, 0f);
		Add<Camera>(camera);
		Clips(camera, 5f, "camera movement");
		Add<GameIntro>(camera, g => g.touchtoplay = Tex("touchtoplay"));
		Add<CameraState>(camera);

		// The stadium model lies on its side: its x runs along the pitch and its y across it.
		GameObject stadium = Obj("estadio", z: 33f), keeper = Obj("keeper", stadium, -52.99206f, -0.2243276f);
		// With this rotation, the keeper's local (-52.99, -0.22, 0) turns into (-0.22, 0, -52.99).
		// Once the stadium's z of 33 is added, the keeper stands near (-0.22, 0, -20), just behind
		// the goal line box.
		stadium.transform.eulerAngles = new Vector3(-90f, -90f, 0f);
		Add<Renderer>(keeper);
		Clips(keeper, 1f, "idle", "rght_up", "rght_down", "left_up", "left_down", "gk_low_catch", "gk_highcatch",
			"gk_central_catch", "gk_long_right_catch", "long_left_catch");
		GameObject wall = Obj("wall", y: 10f, z: -22f);
		// The wall is solid, not a trigger: 200 wide and 100 high, behind the goal. A ball that
		// reaches it gets OnCollisionEnter rather than OnTriggerEnter.
		Box(wall, 200f, 100f, 1f, false);
		Add<goal_keeper>(keeper, k => k.mainwall = wall);
		Add<uniform>(keeper, u => { u.textures = Texs("kit1", "kit2", "kit3", "kit4", "kit5"); u.goalkeeper = keeper; });

		// The click marker that throwball clones waits out of sight, below the pitch.
		GameObject ball = Obj("soccer_ball", y: 0.3799974f), shadow = Obj("shadow"), marker = Obj("click", y: -50f);
		ball.tag = "football";
		Add<touchonfootball>(ball);
		GameObject score = Obj("score"), time = Obj("time", active: false), timeIcon = Obj("time icon", active: false);
		GameObject balls = Obj("balls", active: false), player = Obj("player", active: false), banner = Obj("goal", active: false);
		Add<throwball>(ball, t =>
		{
			t.speed = 2;
			t.particlemouse = marker;
			t.shadow = shadow;
			// Add hands back the new GUIText, so it is made on its own object and given to the
			// script in one step.
			t.score_text = Add<GUIText>(score, s => s.text = "000");
			t.goaltexture = banner;
			t.time_text = Add<GUIText>(time);
			t.time_texture = timeIcon;
			t.player_gui = Gui(player, "player1");
			t.player_2D = Texs("player1", "player2");
			t.ball_gui = Gui(balls, "balls5");
			t.ball_texture2d = Texs("balls0", "balls1", "balls2", "balls3", "balls4", "balls5");
			t.Bar = Tex("power bar");
		});
		Add<find_curve_on_device>(ball);
		// This is the only Rigidbody these scenes build. Engine's physics tests only the boxes of
		// objects that have one, so the boxes here meet only the ball's.
		Add<Rigidbody>(ball);
		Box(ball, 0.5f, 0.5f, 0.5f, false);
		Gui(timeIcon, "clock");
		Add<goal>(banner);
		Gui(banner, "goal");
		// Setting clip as well as adding the state lets the engine play Goal by itself when the
		// banner shows.
		Clips(banner, 1.5f, "Goal").clip = new AnimationClip { name = "Goal", length = 1.5f };

		// Ten save zones 4 in front of the keeper, over the goal's mouth (x -4 to 4, y 0 to 2.6).
		Zone<left_high_jump>(-4.75f, 1.3f, 1.5f, 2.6f);
		// For instance, left_up at x -2.75, 2.5 wide, and y 1.95, 1.3 high, covers x -4 to -1.5
		// and y 1.3 to 2.6, the upper left of the mouth.
		Zone<left_up>(-2.75f, 1.95f, 2.5f, 1.3f);
		Zone<left_down>(-2.75f, 0.65f, 2.5f, 1.3f);
		Zone<centerhigh>(0f, 2.2f, 3f, 0.8f);
		Zone<centermedium>(0f, 1.35f, 3f, 0.9f);
		Zone<centerlow>(0f, 0.45f, 3f, 0.9f);
		Zone<RightUpCatchTrigger>(2.75f, 2.275f, 2.5f, 0.65f);
		Zone<right_high_jumpdown>(2.75f, 1.625f, 2.5f, 0.65f);
		Zone<rght_down>(2.75f, 0.65f, 2.5f, 1.3f);
		Zone<right_longhigh_jump>(4.75f, 1.3f, 1.5f, 2.6f);

		GameObject striker = Obj("SoccerPlayer", x: 1.5f, z: 1.5f);
		Clips(striker, 0.8f, "idle", "run");
		Add<animationclips>(striker);
		// This Animation is the type in the global namespace, which wins over the using directive.
		// It is not the UnityEngine.Animation that Clips adds.
		Add<Animation>(striker);
		// The direction zones leave the middle free: a straight shot turns the striker neither way.
		foreach (var (name, no, x) in new[] { ("left", 1, -15.5f), ("right", 2, 15.5f) })
		{
			// Boxes 30 wide at x -15.5 and 15.5 reach from -30.5 to -0.5 and from 0.5 to 30.5,
			// leaving a gap 1 wide in the middle.
			GameObject zone = Obj("direction " + name, x: x, y: 5f, z: -8f);
			Box(zone, 30f, 20f, 1f, true);
			Add<detect_ball_direction>(zone, d => { d.football = ball; d.area = name; d.no = no; });
		}
		foreach (var (tag, z, size) in new[] { ("target_insider", -19.6f, 1f), ("target_outsider", -20.6f, 2.2f) })
		{
			// Both targets are solid boxes centred at (-2.5, 1.9), each tagged with its name: the
			// 1 by 1 inner one at z -19.6, and the 2.2 by 2.2 outer one 1 behind it.
			GameObject target = Obj(tag, x: -2.5f, y: 1.9f, z: z);
			target.tag = tag;
			Box(target, size, size, 1f, false);
		}
		GameObject line = Obj("goal line", y: 1.3f, z: -18.5f);
		// An 8 by 2.6 trigger centred at y 1.3 spans x -4 to 4 and y 0 to 2.6.
		Box(line, 8f, 2.6f, 1f, true);
		Add<FootballTriggerWatcher>(line);
		GameObject follow = Obj("Follow Camera", y: 5f, z: 10f);
		Add<Camera>(follow);
		Add<SmoothFollow>(follow, s => s.target = ball.transform);
		Add<facetocamera>(Obj("billboard", x: 10f, y: 2f, z: -25f));
		Add<ProgressBar>(Obj("progress bar"), p => p.Bar = Tex("progress"));
		GameObject jump = Obj("btn jump");
		Gui(jump, "jump");
		Add<Jump_Button>(jump, j => j.player = striker);

		GameObject next = Obj("btn next"), pauseButton = Obj("btn pause"), prompt = Obj("touchtoplay");
		Gui(next, "next");
		Add<next>(next);
		Gui(pauseButton, "pause");
		Add<pause>(pauseButton);
		Gui(prompt, "touch to play", true);
		Add<touchtoplay>(prompt);
		// The overlay, pause, result and two-player panels start hidden; gameover is handed them
		// to show.
		GameObject common = Obj("commen", active: false), pausePanel = Obj("pause", active: false);
		GameObject result = Obj("result panel", active: false), twoPlayer = Obj("2 player result", active: false);
		Gui(common, "overlay", true);
		Panel(pausePanel, btns_warning.resume, btns_warning.retry, btns_warning.mainmenu);
		Panel(result, btns_warning.retry, btns_warning.mainmenu);
		Panel(twoPlayer, btns_warning.retry, btns_warning.mainmenu);
		GUIText position = Add<GUIText>(Obj("touch position", result));
		foreach (string type in new[] { "replay", "quit" })
		{
			GameObject b = Obj("btn " + type, result);
			Add<menubtns>(b, m =>
			{
				m.btn_type = type;
				m.BtnGuiTexture = Gui(b, type);
				m.normalBtnImage = Tex(type);
				m.SelecterBtnImage = Tex(type + "_selected");
				m.gui_postion = position;
			});
		}
		Add<gameover>(Obj("gameover"), g =>
		{
			g.Common = common;
			g.ResultPanel = result;
			g.gameover_for_2player = twoPlayer;
			g.pause_window = pausePanel;
			g.Total_score = Add<GUIText>(Obj("total score", result));
			g.Best_score = Add<GUIText>(Obj("best score", result));
			g.winner_player_gui = Gui(Obj("winner", twoPlayer), "winner");
			g.winner_player_texture = Texs("player1 wins", "player2 wins", "tie");
		});
	}

	/// <summary>A save zone: a trigger 1 deep at z -16, told which object is the keeper.</summary>
	static void Zone<T>(float x, float y, float sx, float sy) where T : Component, new()
	{
		// The object is named after the script type, and the field named GoalKeeper is filled by
		// reflection. Each zone type therefore needs a public field of that name, or GetField
		// gives null and SetValue throws. Find needs the keeper built first, as it is here.
		GameObject zone = Obj(typeof(T).Name, x: x, y: y, z: -16f);
		Box(zone, sx, sy, 1f, true);
		Add<T>(zone, z => typeof(T).GetField("GoalKeeper").SetValue(z, GameObject.Find("estadio/keeper")));
	}

	static void Panel(GameObject panel, params btns_warning[] buttons)
	{
		foreach (btns_warning type in buttons)
		{
			// Buttons are named after their enum value, such as btn retry, so the same value gives
			// objects of the same name in different panels.
			GameObject b = Obj("btn " + type, panel);
			Add<AudioSource>(b);
			Add<LevelButton>(b, l =>
			{
				l.Btn_status = type;
				l.level_guitexture = Gui(b, type.ToString());
				l.level_tex2d = Texs(type.ToString(), type + "_pressed");
				l.click_btns_warningSound = click;
			});
		}
	}
}
