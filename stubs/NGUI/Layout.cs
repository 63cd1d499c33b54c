// Stand-in for NGUI 2's layout and tween classes (UIPanel, UIDrawCall, UIRoot, UIGrid, TweenColor, TweenPosition)
// and NGUITools, written for this project; not the vendor's code.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	// NGUI 2.x.
	public enum Clipping { None, HardClip, SoftClip }
}

public class UIPanel : MonoBehaviour
{
	[SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	[SerializeField] Vector4 mClipRange = Vector4.zero;

	public UIDrawCall.Clipping clipping { get { return mClipping; } set { mClipping = value; } }
	public Vector4 clipRange { get { return mClipRange; } set { mClipRange = value; } }
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 640;

	// Screen pixels to UI pixels: manualHeight over the screen height.
	public float pixelSizeAdjustment { get { return (float)manualHeight / Mathf.Max(2, Screen.height); } }
}

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool repositionNow;

	void Start() { Reposition(); }

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	// Lays the active children out in order, one cell apart in a single line.
	public void Reposition()
	{
		int x = 0;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform t = transform.GetChild(i);
			if (t == null || !t.gameObject.activeSelf) continue;
			float depth = t.localPosition.z;
			t.localPosition = (arrangement == Arrangement.Horizontal)
				? new Vector3(cellWidth * x, 0f, depth)
				: new Vector3(0f, -cellHeight * x, depth);
			x++;
		}
	}
}

// State only: enabling a tween does not move anything (nothing is drawn).
public class TweenColor : MonoBehaviour
{
}

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
}

public static class NGUITools
{
	// A copy of the prefab under the parent, at the parent's origin.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = UnityEngine.Object.Instantiate(prefab);
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		T comp = go.GetComponent<T>();
		if (comp == null)
		{
			Transform t = go.transform.parent;
			while (t != null && comp == null)
			{
				comp = t.gameObject.GetComponent<T>();
				t = t.parent;
			}
		}
		return comp;
	}
}
