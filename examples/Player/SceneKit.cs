// The host example's scene-building helpers: scenes are not files here, so each scene is a short
// table of GameObjects with their components, fields and children (Scenes.cs).
using UnityEngine;

public static class SceneKit
{
	public static GameObject Obj(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	public static T Add<T>(GameObject parent, string name) where T : Component
	{
		return Obj(parent, name).AddComponent<T>();
	}

	public static UILabel Label(GameObject parent, string name, string text = "")
	{
		UILabel label = Add<UILabel>(parent, name);
		label.text = text;
		return label;
	}

	public static UISprite Sprite(GameObject parent, string name, string spriteName = "")
	{
		UISprite sprite = Add<UISprite>(parent, name);
		sprite.spriteName = spriteName;
		return sprite;
	}

	// An input with its label child.
	public static UIInput Input(GameObject parent, string name, bool isPassword = false)
	{
		UIInput input = Add<UIInput>(parent, name);
		input.label = Label(input.gameObject, "Label");
		input.isPassword = isPassword;
		return input;
	}

	// cModifyResolution on an element laid out on the 960-wide design: what it moves, and whether at
	// Awake (for an element that hides itself at Start) or at Start.
	public static void Fit(GameObject go, ProcessingType type, bool awakeMode)
	{
		cModifyResolution fit = go.AddComponent<cModifyResolution>();
		fit.m_IsType = type;
		fit.AwakeMode = awakeMode;
	}

	// A button: a collider, UIButton and a UIButtonMessage calling func on target.
	public static GameObject Button(GameObject parent, string name, GameObject target, string func, string caption = "")
	{
		GameObject go = Obj(parent, name);
		go.AddComponent<BoxCollider>();
		go.AddComponent<UIButton>();
		UIButtonMessage msg = go.AddComponent<UIButtonMessage>();
		msg.target = target;
		msg.functionName = func;
		if (caption.Length > 0)
			Label(go, "Label", caption);
		return go;
	}
}
