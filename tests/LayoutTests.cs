/*
 * Builds one element under a UIRoot with cModifyResolution at a given screen size and checks what
 * the component has rescaled after Awake or Start. The things scaled are the transform's x, the
 * TweenPosition's from and to x, and a hard-clipped panel's clip x and width. The y, z and the
 * clip's y and height stay as they were. Each test resets the engine, and Dispose resets it again
 * and puts the screen back to 960 x 640.
 */
using System;
using UnityEngine;
using Xunit;

// cModifyResolution: an element laid out for 960 wide re-anchors its x to the screen's width in NGUI
// pixels (UIRoot with manual height 640): x becomes x * width * 640 / height / 960.
public class LayoutTests : IDisposable
{
	public LayoutTests()
	{
		Engine.Reset();
	}

	public void Dispose()
	{
		Engine.Reset();
		Engine.ScreenWidth = 960;
		Engine.ScreenHeight = 640;
	}

	// An element at (240, 100) under a UIRoot, with a tween from x 120 to x -360 and a panel clipped to
	// x 480, z 960; Awake has run, Start has not.
	static GameObject Element(int width, int height, ProcessingType type, bool awakeMode = false,
	                          UIDrawCall.Clipping clipping = UIDrawCall.Clipping.HardClip)
	{
		// Screen size is set before the build, so the component reads it at Awake.
		Engine.ScreenWidth = width;
		Engine.ScreenHeight = height;
		GameObject go = null;
		Engine.Build(() =>
		{
			GameObject root = new GameObject("UIRoot");
			root.AddComponent<UIRoot>();
			go = new GameObject("Element");
			go.transform.parent = root.transform;
			go.transform.localPosition = new Vector3(240f, 100f, 5f);
			TweenPosition tween = go.AddComponent<TweenPosition>();
			tween.from = new Vector3(120f, 50f, 0f);
			tween.to = new Vector3(-360f, 60f, 0f);
			UIPanel panel = go.AddComponent<UIPanel>();
			panel.clipping = clipping;
			panel.clipRange = new Vector4(480f, 20f, 960f, 300f);
			cModifyResolution mod = go.AddComponent<cModifyResolution>();
			mod.m_IsType = type;
			mod.AwakeMode = awakeMode;
		});
		return go;
	}

	static float X(GameObject go) { return go.transform.localPosition.x; }

	[Theory]
	[InlineData(1136, 640, 1136f / 960f)]	// wider: 1136 NGUI pixels
	[InlineData(800, 640, 800f / 960f)]	// narrower: 800
	public void AllMovesPositionTweenAndHardClipByTheWidth(int width, int height, float scale)
	{
		GameObject go = Element(width, height, ProcessingType.All);
		Engine.Frame();

		// At 1136 x 640 the factor is 1136 * 640 / 640 / 960, about 1.1833, so x 240 becomes 284;
		// at 800 x 640 it becomes 200.
		Assert.Equal(240f * scale, go.transform.localPosition.x, 3);
		Assert.Equal(100f, go.transform.localPosition.y, 3);
		Assert.Equal(5f, go.transform.localPosition.z);
		TweenPosition tween = go.GetComponent<TweenPosition>();
		Assert.Equal(120f * scale, tween.from.x, 3);
		Assert.Equal(-360f * scale, tween.to.x, 3);
		Assert.Equal(50f, tween.from.y);
		Assert.Equal(60f, tween.to.y);
		Vector4 clip = go.GetComponent<UIPanel>().clipRange;
		Assert.Equal(480f * scale, clip.x, 3);
		Assert.Equal(960f * scale, clip.z, 3);
		Assert.Equal(20f, clip.y);
		Assert.Equal(300f, clip.w);
	}

	[Fact]
	public void AwakeModeMovesAtAwakeOtherwiseAtStart()
	{
		GameObject atAwake = Element(1136, 640, ProcessingType.OnlyResolutionRevision, true);
		GameObject atStart = Element(1136, 640, ProcessingType.OnlyResolutionRevision, false);

		// With AwakeMode the scaling runs inside Build, so x is 284 before any frame; the other
		// element waits for Start, which the first Frame runs, and the element moved at Awake is
		// not moved again.
		Assert.Equal(284f, X(atAwake), 3);
		Assert.Equal(240f, X(atStart));
		Engine.Frame();
		Assert.Equal(284f, X(atStart), 3);
		Assert.Equal(284f, X(atAwake), 3);
	}

	[Theory]
	[InlineData(ProcessingType.OnlyResolutionRevision, 284f, -360f)]
	[InlineData(ProcessingType.OnlyNguiKindsProcessing, 240f, -426f)]
	[InlineData(ProcessingType.None, 240f, -360f)]
	public void TheTypeChoosesWhatMoves(ProcessingType type, float x, float tweenTo)
	{
		// OnlyResolutionRevision moves only the transform (240 to 284), OnlyNguiKindsProcessing
		// moves only the tween (-360 to -426), and None leaves both.
		GameObject go = Element(1136, 640, type);
		Engine.Frame();

		Assert.Equal(x, X(go), 3);
		Assert.Equal(tweenTo, go.GetComponent<TweenPosition>().to.x, 3);
	}

	[Fact]
	public void OnlyAHardClippedPanelIsMoved()
	{
		GameObject go = Element(1136, 640, ProcessingType.All, false, UIDrawCall.Clipping.SoftClip);
		Engine.Frame();

		// A soft-clipped panel keeps its clip range, while the tween is still scaled.
		Assert.Equal(new Vector4(480f, 20f, 960f, 300f), go.GetComponent<UIPanel>().clipRange);
		Assert.Equal(-426f, go.GetComponent<TweenPosition>().to.x, 3);
	}
}
