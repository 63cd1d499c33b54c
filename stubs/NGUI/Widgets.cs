// Stand-in for NGUI 2's widgets (UIWidget, UILabel, UISprite, UISlicedSprite, UIFilledSprite, UITexture, UIAtlas, UIFont),
// written for this project; not the vendor's code. State only: nothing is drawn.
using System;
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] Color mColor = Color.white;
	[SerializeField] Pivot mPivot = Pivot.Center;
	[SerializeField] int mDepth;
	[SerializeField] Material mMat;

	public Color color { get { return mColor; } set { mColor = value; } }

	public float alpha
	{
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; mColor = c; }
	}

	public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
	public int depth { get { return mDepth; } set { mDepth = value; } }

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

	public virtual void MarkAsChanged() { }
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }

	[SerializeField] string mText = "";
	[SerializeField] int mLineWidth;
	[SerializeField] int mMaxLineCount;
	[SerializeField] bool mMultiline = true;
	[SerializeField] bool mPassword;
	[SerializeField] bool mEncoding = true;
	[SerializeField] UIFont mFont;
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;

	public string text { get { return mText; } set { mText = value ?? ""; } }
	public int lineWidth { get { return mLineWidth; } set { mLineWidth = value; } }
	public int maxLineCount { get { return mMaxLineCount; } set { mMaxLineCount = value; } }
	public bool multiLine { get { return mMultiline; } set { mMultiline = value; } }
	public bool password { get { return mPassword; } set { mPassword = value; } }
	public bool showLastPasswordChar;
	public bool supportEncoding { get { return mEncoding; } set { mEncoding = value; } }
	public UIFont font { get { return mFont; } set { mFont = value; } }
	public Effect effectStyle { get { return mEffectStyle; } set { mEffectStyle = value; } }
	public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }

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
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName = "";

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

// NGUI 2.x only.
public class UISlicedSprite : UISprite
{
	public bool fillCenter = true;
}

// NGUI 2.x only.
public class UIFilledSprite : UISprite
{
	public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }

	[SerializeField] FillDirection mFillDirection = FillDirection.Radial360;
	[SerializeField] float mFillAmount = 1f;
	[SerializeField] bool mInvert;

	public FillDirection fillDirection { get { return mFillDirection; } set { mFillDirection = value; } }
	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
	public bool invert { get { return mInvert; } set { mInvert = value; } }
}

public class UITexture : UIWidget
{
	[SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);
	[SerializeField] Texture mTexture;

	public Rect uvRect { get { return mRect; } set { mRect = value; } }

	public override Texture mainTexture
	{
		get { return mTexture != null ? mTexture : base.mainTexture; }
		set { mTexture = value; base.mainTexture = value; }
	}
}

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;
	public Texture texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; } }
}

public class UIFont : MonoBehaviour
{
	public int size = 16;
	public UIAtlas atlas;
	public Material material;
}
