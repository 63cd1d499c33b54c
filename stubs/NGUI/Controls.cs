// Stand-in for NGUI 2's controls (UIButton, UIButtonMessage, UIInput, UICamera),
// written for this project; not the vendor's code. NGUIHost does the clicking and typing.
using System;
using UnityEngine;

public class UIButton : MonoBehaviour
{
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
	public enum Trigger { OnClick, OnPress }

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;

	void OnClick() { if (enabled && trigger == Trigger.OnClick) Send(); }
	void OnPress(bool isPressed) { if (enabled && isPressed && trigger == Trigger.OnPress) Send(); }

	// functionName on the target (or this object), given the clicked object when it takes a parameter.
	void Send()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		if (target == null) target = gameObject;
		target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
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
}

public class UIInput : MonoBehaviour
{
	public UILabel label;
	public bool isPassword;
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";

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
}
