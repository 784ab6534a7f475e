using UnityEngine;

/// <summary>
/// Tiled sprite is able to repeat the underlying texture instead of stretching it.
/// </summary>

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{	
	/// <summary>
	/// Reporting Tiled makes the sliced-sprite base repeat the texture instead of stretching it.
	/// </summary>
	public override Type type { get { return Type.Tiled; } }
}
