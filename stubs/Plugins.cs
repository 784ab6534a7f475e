// Stand-ins for the ad, web-view and ranking plug-ins: each says on the console what it was asked.
// ScoreBoardPlugin keeps each board's scores in memory.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AdfurikunUtility : MonoBehaviour
{
	GameObject listener;

	public void showBannerAd(int index) { Debug.Say("[Adfurikun] banner " + index + " shown"); }

	public void hideBannerAd(int index) { Debug.Say("[Adfurikun] banner " + index + " hidden"); }

	public void showIntersAd(GameObject target, int index)
	{
		listener = target;
		Debug.Say("[Adfurikun] interstitial " + index + " shown for " + target.name);
	}

	/// <summary>
	/// The player closing the interstitial; the object it was shown for is told.
	/// </summary>
	public void CloseIntersAd() { listener.SendMessage("AdfurikunIntersAdClose"); }

	/// <summary>
	/// The player pressing the interstitial's custom button.
	/// </summary>
	public void CustomCloseIntersAd() { listener.SendMessage("AdfurikunIntersAdCustomClose"); }
}

public static class AppC
{
	public static void Initialize() { Debug.Say("[AppC] Initialize"); }

	public static void PopupAd() { Debug.Say("[AppC] PopupAd"); }
}

public static class GFUnityPulugin
{
	public static void start(string tag) { Debug.Say("[GameFeat] start " + tag); }
}

public static class EasyWebview
{
	public static void AddBundleWebRect(string folder, string file, string extension, int x, int y, int width, int height, string id)
	{
		Debug.Say("[EasyWebview] " + folder + "/" + file + "." + extension + " at " + x + "," + y + " size " + width + "x" + height + " as " + id);
	}
}

public static class ScoreBoardPlugin
{
	internal static readonly Dictionary<string, List<int>> boards = new Dictionary<string, List<int>>();

	public static void SendRanking(string board, string score)
	{
		if (!boards.ContainsKey(board)) boards[board] = new List<int>();
		boards[board].Add(int.Parse(score));
		Debug.Say("[ScoreBoard] " + board + " <- " + score);
	}

	public static void ShowRanking(string board)
	{
		IEnumerable<int> scores = boards.TryGetValue(board, out List<int> list) ? list.OrderByDescending(s => s) : Enumerable.Empty<int>();
		Debug.Say("[ScoreBoard] " + board + ": " + string.Join(", ", scores));
	}
}

namespace DirectTapPluginAndroid
{
	public class Starter
	{
		public Starter(string applicationCode) { Say("Starter " + applicationCode); }

		public Starter SetIconSize(int size) { Say("Starter.SetIconSize " + size); return this; }

		public Starter SetIconPosition(string position) { Say("Starter.SetIconPosition " + position); return this; }

		public Starter SetFullScreenOrientation(int orientation) { Say("Starter.SetFullScreenOrientation " + orientation); return this; }

		public void Start() { Say("Starter.Start"); }

		internal static void Say(string call) { Debug.Say("[DirectTap] " + call); }
	}

	public class Icon
	{
		public Icon SetIconSize(int size) { Starter.Say("Icon.SetIconSize " + size); return this; }

		public Icon SetIconNumber(int number) { Starter.Say("Icon.SetIconNumber " + number); return this; }

		public void Show() { Starter.Say("Icon.Show"); }

		public static void Dismiss() { Starter.Say("Icon.Dismiss"); }
	}
}
