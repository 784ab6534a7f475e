/*
 * Shows five icon ads in a horizontal row through an Android Java plugin while enabled, and
 * removes them on disable; OnDisable reuses the plugin and activity handles stored by OnEnable.
 */
using UnityEngine;

public class GameFeatIconAd : MonoBehaviour
{
	
	public string	iosGamefeatId;
	public bool		displayTop = false;
	private AndroidJavaClass plugin;
	private AndroidJavaClass unityPlayer;
	private AndroidJavaObject activity;
	void OnEnable ()
	{
		int width = Screen.width;
		int height = Screen.height;
		plugin			= new AndroidJavaClass("jp.basicinc.gamefeat.android.unity.GameFeatUnityPlugin");
		unityPlayer		= new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity		= unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
		plugin.CallStatic("initIconAd", activity);

		// Icon size comes from screen density: at 320 dpi it is 320 / 2.5 = 128 pixels.
		float	iconFloat	= Screen.dpi / 2.5f;
		int		iconSize	= Mathf.FloorToInt( iconFloat );
		int		displayPosY	= 0;
		// With displayTop the row stays at y 0; otherwise it sits one icon height above the screen
		// height, on the bottom edge.
		if(!displayTop) displayPosY = height - iconSize;
		// X of the middle icon that centres the row; with width 1080 and size 128 it is 476, and
		// the other four sit one and two icon widths to either side, from 220 to 732.
		int 	iconPosX	= width / 2 - iconSize / 2;

		plugin.CallStatic("setIconAd", activity, iconSize, iconSize, iconPosX, displayPosY);
		plugin.CallStatic("setIconAd", activity, iconSize, iconSize, iconPosX - iconSize, displayPosY);
		plugin.CallStatic("setIconAd", activity, iconSize, iconSize, iconPosX - iconSize * 2, displayPosY);
		plugin.CallStatic("setIconAd", activity, iconSize, iconSize, iconPosX + iconSize, displayPosY);
		plugin.CallStatic("setIconAd", activity, iconSize, iconSize, iconPosX + iconSize * 2, displayPosY);
		plugin.CallStatic("loadIconAd", activity);
	}

	void OnDisable ()
	{
		plugin.CallStatic("removeIconAd", activity);
	}
}
