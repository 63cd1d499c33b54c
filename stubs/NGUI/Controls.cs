// Stand-in for NGUI 2's controls (UIButtonColor, UIButton, UIButtonMessage, UIInput, UICamera),
// written for this project; not the vendor's code. NGUIHost does the clicking and typing.
using System;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color hover = new Color(0.6f, 1f, 0.2f, 1f);
	public Color pressed = Color.grey;
	public float duration = 0.2f;

	public Color defaultColor = Color.white;
}

public class UIButton : UIButtonColor
{
	public Color disabledColor = Color.grey;
	[SerializeField] bool mEnabled = true;

	// As NGUI: the state of the button's collider; kept here when the button has none.
	public bool isEnabled
	{
		get
		{
			Collider col = GetComponent<Collider>();
			return col != null ? col.enabled : mEnabled;
		}
		set
		{
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			mEnabled = value;
		}
	}
}

public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, OnDoubleClick }

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren;

	void OnClick() { if (enabled && trigger == Trigger.OnClick) Send(); }
	void OnDoubleClick() { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }
	void OnPress(bool isPressed)
	{
		if (!enabled) return;
		if ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease)) Send();
	}

	// functionName on the target (or this object), given the clicked object when it takes a parameter.
	void Send()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		if (target == null) target = gameObject;
		if (includeChildren)
		{
			foreach (Transform t in target.GetComponentsInChildren<Transform>())
				t.gameObject.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
		else target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

// Selection as NGUI keeps it (the selected object receives key input).
public class UICamera : MonoBehaviour
{
	static GameObject mSel;

	public static GameObject selectedObject
	{
		get { return mSel; }
		set
		{
			if (mSel == value) return;
			GameObject old = mSel;
			mSel = value;
			if (old != null) old.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
			if (value != null) value.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
		}
	}

	public static Camera currentCamera;
	public static Vector3 lastTouchPosition;
}

public class UIInput : MonoBehaviour
{
	public delegate void OnSubmit(string inputString);

	public static UIInput current;

	public UILabel label;
	public int maxChars;
	public string caratChar = "|";
	public bool isPassword;
	public bool autoCorrect;
	public Color activeColor = Color.white;
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";
	public OnSubmit onSubmit;

	// The text shown while the input is empty and not selected (NGUI takes it from the label at start).
	public string mDefaultText;

	[SerializeField] string mText = "";
	[NonSerialized] bool mDoInit = true;

	// Once the label is known (wired, or the first UILabel below): its text is the default text.
	void Init()
	{
		if (!mDoInit) return;
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label == null) return;
		mDoInit = false;
		if (mDefaultText == null) mDefaultText = label.text;
	}

	void Awake() { Init(); }

	public string defaultText
	{
		get { Init(); return mDefaultText; }
		set
		{
			Init();
			if (label != null && label.text == mDefaultText) label.text = value;
			mDefaultText = value;
		}
	}

	public string text
	{
		get { Init(); return mText; }
		set
		{
			Init();
			mText = value ?? "";
			if (maxChars > 0 && mText.Length > maxChars) mText = mText.Substring(0, maxChars);
			UpdateLabel();
		}
	}

	public bool selected
	{
		get { return UICamera.selectedObject == gameObject; }
		set
		{
			if (!value && UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
			else if (value) UICamera.selectedObject = gameObject;
		}
	}

	void OnSelect(bool isSelected)
	{
		Init();
		UpdateLabel();
	}

	void UpdateLabel()
	{
		if (label == null) return;
		bool sel = selected;
		label.password = isPassword;
		label.text = (string.IsNullOrEmpty(mText) && !sel) ? (mDefaultText ?? "") : mText;
	}

	// NGUI's Enter key: the onSubmit delegate, then functionName on the event receiver (or this object).
	public void Submit()
	{
		current = this;
		if (onSubmit != null) onSubmit(mText);
		GameObject receiver = eventReceiver != null ? eventReceiver : gameObject;
		receiver.SendMessage(functionName, mText, SendMessageOptions.DontRequireReceiver);
		current = null;
	}
}
