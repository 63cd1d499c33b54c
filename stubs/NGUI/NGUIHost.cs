// Stand-in for NGUI 2: the host helper doing what NGUI's UICamera does on a click or typing, written for this project;
// not the vendor's code. Used by the console host example and the tests.
using UnityEngine;

public static class NGUIHost
{
	// NGUI's click: nothing when the object is inactive, its collider is off or its UIButton is disabled;
	// otherwise OnPress(true), OnPress(false), OnClick sent to the object, and the mouse button that made
	// them is seen by Input (down in the next frame, up in the one after). Returns whether it was clicked.
	public static bool Click(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		Collider col = go.GetComponent<Collider>();
		if (col != null && !col.enabled) return false;
		UIButton button = go.GetComponent<UIButton>();
		if (button != null && !button.isEnabled) return false;
		Engine.Click();
		UICamera.selectedObject = go;
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		return true;
	}

	// Selects the input (as a tap on it does) and sets its text.
	public static void Type(GameObject input, string text)
	{
		UIInput ui = input.GetComponent<UIInput>();
		if (ui == null) return;
		ui.selected = true;
		ui.text = text;
	}
}
