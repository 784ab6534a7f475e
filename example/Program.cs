// The example host: starts the player on a scene (Scenes.cs builds them), then reads commands from
// standard input, one a line, until the input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		string scene = "opening";
		SystemLanguage language = SystemLanguage.English;
		// Any argument other than --lang becomes the scene, so the last one wins. --lang takes the
		// next argument as a SystemLanguage name, so "title --lang Japanese" starts the title
		// scene in Japanese.
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] != "--lang") scene = args[i];
			else if (i + 1 >= args.Length || !Enum.TryParse(args[++i], out language))
			{
				Console.WriteLine("unknown language; English is used");
				// A failed Enum.TryParse leaves language at its default, the first member Chinese,
				// so English has to be set again here.
				language = SystemLanguage.English;
			}
		}
		Start(scene, language);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	public static void Start(string scene, SystemLanguage language)
	{
		Scenes.Register();
		Engine.Boot(scene, language);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string rest = string.Join(" ", words.Skip(1));
		// Only the parse and argument errors of a malformed line are caught. For example, "wait"
		// alone gives an IndexOutOfRangeException and "wait x" a FormatException; any other
		// exception passes on.
		try
		{
			switch (words[0])
			{
				case "wait":
					// Frames run until game time reaches end. At the default 1/30 s per frame,
					// "wait 1" runs 30 frames, and the 1e-4 slack keeps float rounding from adding
					// a 31st.
					float end = Time.time + float.Parse(words[1], CultureInfo.InvariantCulture);
					while (!Engine.quit && Time.time < end - 1e-4f) Engine.Frame();
					break;
				case "tap":
					// Down and up go to two separate frames because Frame clears its input after
					// each one, so scripts see the press on one frame and the release on the next.
					Engine.Frame(down: true);
					Engine.Frame(up: true);
					break;
				case "key":
					if (Enum.TryParse(rest, out KeyCode key)) Engine.Frame(pressed: key);
					else Console.WriteLine("unknown key: " + rest);
					break;
				case "button":
					Engine.Frame(button: rest);
					break;
				case "send":
					// Find sees only active objects. The words after the method name are passed as
					// strings, and SendMessage converts them to the receiving method's parameter
					// types.
					GameObject target = GameObject.Find(words[1]);
					if (target == null) Console.WriteLine("no active object: " + words[1]);
					else target.SendMessage(words[2], words.Skip(3).ToArray<object>());
					break;
				case "look":
					Look();
					break;
				default:
					Console.WriteLine("unknown command: " + line);
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is InvalidCastException || e is OverflowException)
		{
			Console.WriteLine("cannot read '" + line + "': " + e.Message);
		}
	}

	static void Look()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject o in Engine.objects.Where(o => o.activeSelf))
		{
			string text = "  " + o.name;
			if (o.GetComponent<UILabel>() is UILabel label) text += " text \"" + label.text + "\"";
			if (o.GetComponent<GUIText>() is GUIText guiText) text += " text \"" + guiText.text + "\"";
			if (o.GetComponent<UISprite>() is UISprite sprite) text += " fill " + sprite.fillAmount.ToString(CultureInfo.InvariantCulture);
			if (o.GetComponent<Camera>() is Camera camera) text += " rect " + camera.rect + " size " + camera.orthographicSize.ToString(CultureInfo.InvariantCulture);
			Console.WriteLine(text);
		}
	}
}
