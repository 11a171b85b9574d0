// Stand-in for 2D Toolkit (tk2d): its sprite, text and UI parts as plain holders. Nothing is drawn;
// each part keeps what the scripts set (sprite name, colour, dimensions, clip rectangle, text, font,
// the animator's clip) so that the example's show command and the tests can read it.
using System;
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	public string spriteName = "";
	public Color color = Color.white;
	public void SetSprite(string name) { spriteName = name; }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dSlicedSprite : tk2dBaseSprite
{
	public Vector2 dimensions;
}

public class tk2dTiledSprite : tk2dBaseSprite
{
	public Vector2 dimensions;
}

public class tk2dClippedSprite : tk2dBaseSprite
{
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dFontData : UnityEngine.Object { }

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
	public tk2dFontData font;
	public void Commit() { }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string defaultClip = "";
	public string playing;
	public void Play() { playing = defaultClip; }
	public void Play(string clip) { playing = clip; }
}

public class tk2dUICamera : Behaviour { }

public class tk2dUIProgressBar : MonoBehaviour
{
	float value;
	/// <summary>Stays within 0..1.</summary>
	public float Value { get { return value; } set { this.value = Math.Clamp(value, 0f, 1f); } }
}

public class tk2dUIToggleButton : MonoBehaviour
{
	public bool IsOn = true;
}
