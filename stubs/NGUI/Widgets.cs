// Stand-in for NGUI 2's widgets (UIWidget, UILabel, UISprite, UISlicedSprite, UIFilledSprite, UITexture),
// written for this project; not the vendor's code. State only: nothing is drawn.
using System;
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	[SerializeField] Color mColor = Color.white;
	[SerializeField] Material mMat;

	public Color color { get { return mColor; } set { mColor = value; } }

	public float alpha
	{
		set { Color c = mColor; c.a = value; mColor = c; }
	}

	public int depth { set { } }

	public virtual Material material { get { return mMat; } set { mMat = value; } }

	public virtual Texture mainTexture
	{
		get { return mMat != null ? mMat.mainTexture : null; }
		set { if (mMat != null) mMat.mainTexture = value; }
	}

	// Size of the content relative to the widget's scale (1 x 1 for images).
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	// Snaps the widget to whole pixels (no image sizes are known here, so the scale stays).
	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), p.z);
	}
}

public class UILabel : UIWidget
{
	[SerializeField] string mText = "";
	[SerializeField] int mLineWidth;
	[SerializeField] bool mPassword;

	public string text { get { return mText; } set { mText = value ?? ""; } }
	public int lineWidth { get { return mLineWidth; } set { mLineWidth = value; } }
	public bool password { set { mPassword = value; } }

	public string processedText { get { return mPassword ? new string('*', mText.Length) : mText; } }

	// Printed size in units of the font size: half an em per narrow character, one per wide one,
	// lines broken at lineWidth (in pixels of the label's scale) when set.
	public override Vector2 relativeSize
	{
		get
		{
			float scale = transform.localScale.x != 0f ? transform.localScale.x : 1f;
			float maxWidth = mLineWidth > 0 ? mLineWidth / scale : float.MaxValue;
			float width = 0f, line = 0f;
			int lines = 1;
			string s = processedText;
			for (int i = 0; i < s.Length; i++)
			{
				char ch = s[i];
				if (ch == '\n') { lines++; line = 0f; continue; }
				float w = ch >= 0x1100 ? 1f : 0.5f;
				if (line + w > maxWidth && line > 0f) { lines++; line = 0f; }
				line += w;
				if (line > width) width = line;
			}
			return new Vector2(Math.Max(width, 0.01f), lines);
		}
	}
}

public class UISprite : UIWidget
{
	[SerializeField] string mSpriteName = "";

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

// NGUI 2.x only.
public class UISlicedSprite : UISprite
{
}

// NGUI 2.x only.
public class UIFilledSprite : UISprite
{
	[SerializeField] float mFillAmount = 1f;

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UITexture : UIWidget
{
	[SerializeField] Texture mTexture;

	public Rect uvRect { set { } }

	public override Texture mainTexture
	{
		get { return mTexture != null ? mTexture : base.mainTexture; }
		set { mTexture = value; base.mainTexture = value; }
	}
}
