// Runs the example host as the start does: one engine for the whole process, so tests run one at a time.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	static StringWriter output;

	public static void Start(string scene, SystemLanguage language = SystemLanguage.English)
	{
		output = new StringWriter();
		Console.SetOut(output);
		Program.Start(scene, language);
	}

	/// <summary>
	/// Runs the commands and returns what they printed.
	/// </summary>
	public static string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands) Program.Command(command);
		return output.ToString().Substring(from);
	}

	public static string Output { get { return output.ToString(); } }
	public static bool Active(string name) { return GameObject.Find(name) != null; }
	public static string Label(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
	public static int Pref(string key) { return PlayerPrefs.GetInt(key, -1); }
	public static float Gauge() { return GameObject.Find("Gauge").GetComponent<UISprite>().fillAmount; }

	/// <summary>
	/// Runs frames until the gauge reaches level, then taps.
	/// </summary>
	public static void TapAt(float level)
	{
		for (int frame = 0; frame < 60 && Gauge() < level; frame++) Run("wait 0.03");
		Run("tap");
	}
}
