using System;
using System.IO;
using System.Linq;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with the zoo loaded (not yet started), the scripts' static flags, the input
/// and the ads' readiness cleared, and Day 0; it then runs the example's command lines.
/// </summary>
public abstract class Play
{
	protected Play()
	{
		Tapcage2.cam1 = Tapcage2.cam2 = Tapcage2.cam3 = Tapcage2.cam4 = Tapcage2.cam5 = Tapcage2.cam6 = Tapcage2.cam7 = Tapcage2.cam8 = false;
		MapVisible.map_cam = ForwardClick.frd_btn = false;
		Advertisement.ready = HZVideoAd.available = HZInterstitialAd.available = false;
		Input.keys.Clear();
		Input.axes.Clear();
		Input.mouse = false;
		Time.timeScale = 1;
		Screen.width = 800;
		PlayerPrefs.SetInt("Day", 0);
		Program.Load(1);
	}

	/// <summary>Runs the command lines and returns what they printed.</summary>
	protected static string Do(params string[] lines)
	{
		var console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { foreach (var line in lines) Program.Run(line); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	protected static GameObject Find(string name) => GameObject.Find(name);
	/// <summary>The names of the cameras that are on, in scene order.</summary>
	protected static string Cams() => string.Join(" ", Engine.scene.Where(g => g.camera?.enabled == true).Select(g => g.name));
	/// <summary>The numbers of the Tapcage2 flags that are set.</summary>
	protected static string Flags() => string.Concat(Enumerable.Range(1, 8).Where(i => (bool)typeof(Tapcage2).GetField("cam" + i).GetValue(null)));
	protected static bool Shown(string control) => Find(control).GetComponent<dfControl>().IsVisible;
	protected static object Anim(string name) => Find("mimi").GetComponent<Animator>().values[name];
}
