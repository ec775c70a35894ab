/*
 * Runs the ball and the rules of the mode selected by GameStatus. When
 * touchonfootball.islaunch_ball is set and Fire1 is released over a collider, Update updates the
 * mode's counters, fires the ball at the hit point and starts a 4 s timer. When the timer runs
 * out, resetball checks for game over, moves the ball, keeper and camera to the next spot and
 * stops the ball. Target hits score through OnCollisionEnter in the meantime.
 */
using System;
using UnityEngine;

[Serializable]
public class throwball : UnityEngine.MonoBehaviour
{
	private RaycastHit hit;

	private Ray ray;

	public int power;

	public int speed;

	public bool is_launch_ball;

	[NonSerialized]
	public static game_status GameStatus = game_status.Chance;

	[NonSerialized]
	public static bool is_intro_playing = true;

	[NonSerialized]
	public static bool is_move_in_curve;

	private float xMx;

	private float xMn;

	private float xup;

	private bool is_move_right;

	private GameObject click_marker;

	private bool is_left_swipe;

	private bool is_right_swipe;

	private bool is_reset_timer_start;

	private float timer;

	private float timers_for_reset_position;

	public UnityEngine.GameObject particlemouse;

	public UnityEngine.GameObject shadow;

	[NonSerialized]
	public static int total_score;

	public UnityEngine.GUIText score_text;

	public UnityEngine.GameObject goaltexture;

	public UnityEngine.GUIText time_text;

	public UnityEngine.GameObject time_texture;

	private int reset_position_value;

	private int tempno;

	public int player1_score;

	public int player2_score;

	public bool is_player_1_turn;

	public UnityEngine.GUITexture player_gui;

	public UnityEngine.Texture2D[] player_2D;

	private int total_balls;

	public UnityEngine.GUITexture ball_gui;

	public UnityEngine.Texture2D[] ball_texture2d;

	public bool is_football_throw;

	[NonSerialized]
	public static bool is_gameover;

	public float countdown;

	public float timers;

	public bool is_collider_with_target;

	/// <summary>
	/// The Target bar: OnGUI draws remaining_width/total_width of the screen width, so 200 of 200
	/// fills the full width.
	/// </summary>
	private float total_width;

	private float remaining_width;

	public UnityEngine.Texture2D Bar;

	public throwball()
	{
		xMn = 400f;
		reset_position_value = 1;
		tempno = 1;
		is_player_1_turn = true;
		total_balls = 5;
		countdown = 60f;
		total_width = 200f;
		remaining_width = 200f;
	}

	/// <summary>
	/// Adds score to the running total and shows it as three digits, e.g. 80 becomes 080; in
	/// Player2 mode the current player's own score replaces the total.
	/// </summary>
	public virtual void total_scoreads(int score)
	{
		goaltexture.active = true;
		set_power_bar(20f);
		setfootball();
		is_football_throw = false;
		total_score += score;
		if (GameStatus == game_status.Player2)
		{
			if (is_player_1_turn)
			{
				player1_score += score;
				total_score = player1_score;
			}
			else
			{
				player2_score += score;
				total_score = player2_score;
			}
		}
		score_text.text = string.Format("{0:000}", total_score);
	}

	public virtual void Start()
	{
		timer = 0f;
		is_launch_ball = false;
		// score_bar_set sets this to 5 in Chance and Player2 modes; in other modes it stays 0.
		total_balls = 0;
		transform.eulerAngles = Vector3.zero;
		is_move_in_curve = false;
		is_move_right = false;
		is_intro_playing = true;
		is_gameover = false;
		touchonfootball.islaunch_ball = false;
		score_bar_set();
		total_score = 0;
	}

	public virtual void score_bar_set()
	{
		if (GameStatus == game_status.Target)
		{
			GameObject.Find("btn next").SendMessage("setnextbtn");
		}
		else if (GameStatus == game_status.Chance)
		{
			GameObject.Find("btn next").SendMessage("setnextbtn");
			total_balls = 5;
			ball_gui.gameObject.SetActive(true);
			if (total_balls >= 0)
			{
				// ball_texture2d is indexed by the number of balls left, so it needs entries 0
				// through 5.
				ball_gui.texture = ball_texture2d[total_balls];
			}
			else
			{
				Debug.Log("game over game over");
			}
		}
		else if (GameStatus == game_status.TimeBase)
		{
			time_texture.gameObject.SetActive(true);
			time_text.gameObject.SetActive(true);
			time_text.text = "1:00";
		}
		else if (GameStatus == game_status.Player2)
		{
			GameObject.Find("btn next").SendMessage("setnextbtn");
			total_balls = 5;
			ball_gui.gameObject.SetActive(true);
			if (GameStatus == game_status.Player2 && !is_player_1_turn)
			{
				ball_gui.texture = ball_texture2d[total_balls];
			}
			player_gui.gameObject.SetActive(true);
		}
		else if (GameStatus == game_status.Practic)
		{
			GameObject.Find("btn next").SendMessage("setnextbtn");
		}
	}

	public virtual void Update()
	{
		// Each frame of a curve adds an impulse of 10 along the ball's local x axis, and one timer
		// serves both directions.
		if (is_move_in_curve && is_move_right)
		{
			transform.GetComponent<Rigidbody>().AddRelativeForce(Vector3.right * 10f, ForceMode.Impulse);
			timer += Time.deltaTime;
			if (!(timer <= 0.5f))
			{
				is_move_in_curve = false;
				timer = 0f;
			}
		}
		if (is_move_in_curve && !is_move_right)
		{
			transform.GetComponent<Rigidbody>().AddRelativeForce(Vector3.left * 10f, ForceMode.Impulse);
			timer += Time.deltaTime;
			if (!(timer <= 0.5f))
			{
				is_move_in_curve = false;
				timer = 0f;
			}
		}
		shadow.transform.position = new Vector3(transform.position.x, 0.2128144f, transform.position.z);
		// Aiming and shooting need the pointer to be over a collider, and hit feeds getposition; a
		// release anywhere removes the click marker.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray.origin, ray.direction, out hit))
		{
			// A marker is spawned only on the press frame and only while a launch is allowed;
			// after that it follows the hit point.
			if (touchonfootball.islaunch_ball && Input.GetButtonDown("Fire1"))
			{
				click_marker = (GameObject)UnityEngine.Object.Instantiate(particlemouse, hit.point, Quaternion.identity);
			}
			if (click_marker != null)
			{
				click_marker.transform.position = hit.point;
			}
			if (Input.GetButtonUp("Fire1"))
			{
				if (touchonfootball.islaunch_ball)
				{
					if (GameStatus == game_status.Chance && total_balls >= 0)
					{
						total_balls--;
					}
					if (GameStatus == game_status.Player2 && !is_player_1_turn && total_balls >= 0)
					{
						total_balls--;
					}
					// On player 1's turn this decrement and the increment below cancel out, e.g. 5
					// to 4 and back to 5, so only player 2's shots lower the count.
					if (GameStatus == game_status.Player2 && is_player_1_turn && total_balls >= 0)
					{
						total_balls--;
					}
					if (GameStatus == game_status.Player2 && is_player_1_turn && total_balls < 5)
					{
						total_balls++;
					}
					if (GameStatus == game_status.Target && !(remaining_width < 0f))
					{
						// Each Target shot takes a tenth of the bar, e.g. 200 becomes 180;
						// set_power_bar gives part of it back on a hit.
						remaining_width -= total_width / 10f;
					}
					getposition();
					touchonfootball.islaunch_ball = false;
					// Starts the countdown to resetball; is_football_throw marks the shot as not
					// yet scored.
					is_reset_timer_start = true;
					is_football_throw = true;
				}
			}
		}
		if (Input.GetButtonUp("Fire1") && click_marker != null)
		{
			UnityEngine.Object.Destroy(click_marker);
		}
		if (is_reset_timer_start)
		{
			timers_for_reset_position += Time.deltaTime;
			// Resets once more than 4 s have passed since release, whether or not the ball has
			// stopped.
			if (!(timers_for_reset_position <= 4f))
			{
				resetball();
			}
		}
		gamesceneset();
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel(0);
		}
	}

	public virtual void resetball()
	{
		// Game over is judged before repositioning, so it sees the counters left by the last shot,
		// before Player2 switches turns.
		Gameover();
		is_reset_timer_start = false;
		timers_for_reset_position = 0f;
		reset_position();
		GetComponent<Rigidbody>().drag = 0f;
		GetComponent<Rigidbody>().angularDrag = 0.05f;
		// Sleep halts the rigidbody until a new force or velocity wakes it, so the ball waits at
		// its spot.
		GetComponent<Rigidbody>().Sleep();
		is_collider_with_target = false;
		is_football_throw = false;
	}

	public virtual void reset_position()
	{
		if (GameStatus == game_status.Target)
		{
			// Each Target spot gets three shots: 2 and 3 stay at spot 1 after the first shot
			// there, 4 to 6 use spot 2, 7 to 9 use spot 3, and 10 wraps back to 1.
			reset_position_value++;
			if (reset_position_value <= 3)
			{
				position_change(1);
			}
			else if (reset_position_value > 3 && reset_position_value <= 6)
			{
				position_change(2);
			}
			else if (reset_position_value > 6 && reset_position_value <= 9)
			{
				position_change(3);
			}
			else
			{
				reset_position_value = 1;
				position_change(1);
			}
		}
		else if (GameStatus == game_status.Chance)
		{
			// Range with int bounds returns 1 to 2999, so %3+1 gives spot 1, 2 or 3.
			position_change(UnityEngine.Random.Range(1, 3000) % 3 + 1);
		}
		else if (GameStatus == game_status.TimeBase)
		{
			position_change(UnityEngine.Random.Range(1, 3000) % 3 + 1);
		}
		else if (GameStatus == game_status.Player2)
		{
			// Player2 always shoots from spot 1 and hands over the turn after every shot.
			position_change(1);
			player2sceneplaymode();
		}
		else if (GameStatus == game_status.Practic)
		{
			reset_position_value++;
			print("reset_position_value  = " + reset_position_value);
			// A new random spot is drawn when the counter reaches a multiple of 3, e.g. 3, 6 or 9,
			// so each spot lasts three shots; before the first draw tempno is 1.
			if (reset_position_value % 3 == 0)
			{
				tempno = UnityEngine.Random.Range(1, 3000) % 3 + 1;
				print("tempno  = " + tempno);
			}
			position_change(tempno);
		}
	}

	/// <summary>
	/// Swaps turns, shows player texture 0 for player 1 and 1 for player 2, and displays the
	/// incoming player's score.
	/// </summary>
	public virtual void player2sceneplaymode()
	{
		if (is_player_1_turn)
		{
			is_player_1_turn = false;
			player_gui.texture = player_2D[1];
			total_score = player2_score;
			Debug.Log("is_player_1_turn===" + is_player_1_turn + "total_score= " + player2_score);
			score_text.text = string.Format("{0:000}", total_score);
		}
		else
		{
			is_player_1_turn = true;
			player_gui.texture = player_2D[0];
			total_score = player1_score;
			Debug.Log("is_player_1_turn===" + is_player_1_turn + "total_score= " + player1_score);
			score_text.text = string.Format("{0:000}", total_score);
		}
	}

	public virtual void gamesceneset()
	{
		if (!is_intro_playing)
		{
			if (GameStatus != game_status.Target)
			{
				if (GameStatus == game_status.Chance)
				{
					if (total_balls >= 0)
					{
						ball_gui.texture = ball_texture2d[total_balls];
					}
					else
					{
						Debug.Log("game over game over");
					}
				}
				else if (GameStatus == game_status.TimeBase)
				{
					countdowntimer();
				}
				else if (GameStatus == game_status.Player2)
				{
					if (GameStatus == game_status.Player2 && !is_player_1_turn)
					{
						ball_gui.texture = ball_texture2d[total_balls];
					}
				}
			}
		}
	}

	public virtual void Gameover()
	{
		// is_gameover lets the end message go out at most once per scene; Start clears it.
		if (!is_gameover)
		{
			if (GameStatus == game_status.Target)
			{
				if (!(remaining_width > 0f))
				{
					GameObject.Find("gameover").SendMessage("gameoverf", 1);
					is_gameover = true;
				}
			}
			else if (GameStatus == game_status.Chance)
			{
				if (total_balls <= 0)
				{
					GameObject.Find("gameover").SendMessage("gameoverf", 2);
					is_gameover = true;
				}
			}
			else if (GameStatus == game_status.TimeBase)
			{
				if (!(countdown > 0f))
				{
					is_gameover = true;
					GameObject.Find("gameover").SendMessage("gameoverf", 3);
				}
			}
			else if (GameStatus == game_status.Player2)
			{
				// Player2 ends only when player 2's turn runs out of balls; the argument is 0 if
				// player 1 leads, 1 if player 2 leads, and 2 on a tie.
				if (total_balls <= 0 && !is_player_1_turn)
				{
					is_gameover = true;
					if (player1_score > player2_score)
					{
						GameObject.Find("gameover").SendMessage("gameover_for_2playerf", 0);
					}
					else if (player1_score < player2_score)
					{
						GameObject.Find("gameover").SendMessage("gameover_for_2playerf", 1);
					}
					else
					{
						GameObject.Find("gameover").SendMessage("gameover_for_2playerf", 2);
					}
				}
			}
		}
	}

	public virtual void countdowntimer()
	{
		// Time.deltaTime is 0 while timeScale is 0, so the clock stops during a pause.
		timers += Time.deltaTime;
		// Once countdown falls below 1 it is held at 0 instead of following timers, e.g. 0.98
		// becomes 0 on the next frame.
		if (!(countdown < 1f))
		{
			countdown = 60f - timers;
		}
		else
		{
			countdown = 0f;
		}
		float minutes = Mathf.Floor(Mathf.Round(countdown) / 60f);
		float seconds = Mathf.Round(countdown) % 60f;
		// The time is rounded to whole seconds for display: 45.6 seconds shows as "00:46" and 59.7
		// as "01:00".
		time_text.text = string.Format("{0:00}:{1:00}", minutes, seconds);
	}

	/// <summary>
	/// Places the ball, the keeper (local to estadio) and the main camera for one of three fixed
	/// spots: 1 at the centre, 2 at x −13.18, and 3 at x +13.18 with the camera yaw mirrored. Any
	/// other number moves nothing.
	/// </summary>
	public virtual void position_change(int position_no)
	{
		if (position_no == 1)
		{
			transform.position = new Vector3(0f, 0.3799974f, 0f);
			GameObject.Find("estadio/keeper").transform.localPosition = new Vector3(-52.99206f, -0.2243276f, 0f);
			GameObject.Find("Main Camera").transform.position = new Vector3(0.18f, 3.33f, 8.2f);
			Quaternion rotation = GameObject.Find("Main Camera").transform.rotation;
			rotation.eulerAngles = new Vector3(11f, 181.2f, 0f);
			GameObject.Find("Main Camera").transform.rotation = rotation;
		}
		else if (position_no == 2)
		{
			transform.position = new Vector3(-13.18345f, 0.3799974f, 0f);
			GameObject.Find("estadio/keeper").transform.localPosition = new Vector3(-52.99206f, -1.671367f, 0f);
			GameObject.Find("Main Camera").transform.position = new Vector3(-17.25547f, 2.96645f, 6.333242f);
			Quaternion rotation2 = GameObject.Find("Main Camera").transform.rotation;
			rotation2.eulerAngles = new Vector3(11f, 147.43f, 0f);
			GameObject.Find("Main Camera").transform.rotation = rotation2;
		}
		else if (position_no == 3)
		{
			transform.position = new Vector3(13.18345f, 0.3799974f, 0f);
			GameObject.Find("estadio/keeper").transform.localPosition = new Vector3(-52.99206f, 1.1f, 0f);
			GameObject.Find("Main Camera").transform.position = new Vector3(16.45807f, 2.405168f, 4.964073f);
			Quaternion rotation3 = GameObject.Find("Main Camera").transform.rotation;
			rotation3.eulerAngles = new Vector3(11f, -147.43f, 0f);
			GameObject.Find("Main Camera").transform.rotation = rotation3;
		}
	}

	public virtual void set_gamestatus_score()
	{
	}

	public virtual void getposition()
	{
		// Launch speed grows with aim distance: a point 10 units away with speed 2 gives 20 units
		// per second, and the vertical part of the offset lifts or drops the ball.
		transform.GetComponent<Rigidbody>().velocity = (hit.point - transform.position) * speed;
	}

	/// <summary>
	/// After a swipe, starts a curve toward the swipe's side unless xup sits exactly at that side's
	/// limit, xMn for left or xMx for right.
	/// </summary>
	public virtual void action_on_touch_up()
	{
		if (is_left_swipe)
		{
			if (xup == xMn)
			{
				is_move_in_curve = false;
			}
			else
			{
				is_move_in_curve = true;
				is_move_right = false;
			}
		}
		if (is_right_swipe)
		{
			if (xup == xMx)
			{
				is_move_in_curve = false;
				return;
			}
			is_move_in_curve = true;
			is_move_right = true;
		}
	}

	public virtual void OnCollisionEnter(Collision other)
	{
		// is_collider_with_target lets only the first target contact of a shot score, until
		// resetball clears it; the inner area pays 50 and the outer 30.
		if (other.gameObject.tag == "target_insider" && !is_collider_with_target)
		{
			setfootball();
			// This must run before is_football_throw is cleared, because set_power_bar acts only
			// while it is true.
			set_power_bar(80f);
			is_football_throw = false;
			is_collider_with_target = true;
			total_scoreads(50);
			Debug.Log("target_insider  = ");
		}
		if (other.gameObject.tag == "target_outsider" && !is_collider_with_target)
		{
			setfootball();
			set_power_bar(40f);
			is_football_throw = false;
			total_scoreads(30);
			Debug.Log("target_outsider  = ");
			is_collider_with_target = true;
		}
	}

	public virtual void setfootball()
	{
		// In Chance mode a scoring hit returns the ball it used, capped at 5, e.g. 3 left becomes
		// 4.
		if (is_football_throw && GameStatus == game_status.Chance && total_balls < 5)
		{
			is_football_throw = false;
			total_balls++;
		}
	}

	public virtual void set_power_bar(float values)
	{
		if (is_football_throw && GameStatus == game_status.Target && !(remaining_width < 0f))
		{
			// Gives back the tenth taken at the shot, minus total_width/values: from 180, an inner
			// hit (80) leaves 197.5 and an outer hit (40) leaves 195, while a miss stays at 180.
			remaining_width = remaining_width + total_width / 10f - total_width / values;
			is_football_throw = false;
		}
	}

	public virtual void OnGUI()
	{
		if (GameStatus == game_status.Target)
		{
			// Screen.height / 80 is integer division, e.g. a screen height of 1080 gives a bar 13
			// pixels tall.
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width * remaining_width / total_width, Screen.height / 80), Bar);
		}
	}
}
