// What every test starts from: a fresh process state, the example's scenes, and its commands.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	protected readonly StringWriter log = new StringWriter();

	/// <summary>No saved settings, time running, a desktop, and the given level loaded and started.</summary>
	protected Play(int level = 0)
	{
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Engine.Axis("Vertical", 0f);
		goal_keeper.goalkeeperstate = goalkeeper.idle;
		MainMenuController.leadbolt_fre = false;
		Scenes.Register();
		Engine.Load(level);
		Engine.Frame();
	}

	protected static void Do(params string[] lines) => Array.ForEach(lines, Program.Do);

	protected static GameObject Find(string name) => GameObject.Find(name) ?? Engine.objects.Find(o => o.name == name);

	protected static T Get<T>(string name) where T : class => Find(name).GetComponent<T>();

	protected static bool Playing(string name, string clip) => Get<UnityEngine.Animation>(name).IsPlaying(clip);
}
