// Stand-in for the NGUI UI library: only the widgets and members that the scripts in src/ use.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public enum Type { Simple, Sliced, Tiled, Filled }

	public float fillAmount = 1f;

	public virtual Type type { get { return Type.Simple; } }
}

public class UISlicedSprite : UISprite { }

public class UIFilledSprite : UISprite { }

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class Localization
{
	public static Localization instance { get; } = new Localization();

	string language;

	public string currentLanguage
	{
		get { return language; }
		set
		{
			language = value;
			Debug.Say("[NGUI] language: " + value);
		}
	}
}
