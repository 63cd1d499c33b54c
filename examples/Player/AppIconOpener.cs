// The host example's stand-in for the other-games screen, whose script is not in the tree: a tap on a
// sister game's icon (APPInfoIcon) asks the bridge to open that game, as JavaCallTest expects its
// caller to.
using UnityEngine;

public class AppIconOpener : MonoBehaviour
{
	void OnAppIcon(GameObject go)
	{
		JavaCallTest.Instance.OpenOtherApp(go.GetComponent<APPInfoIcon>());
	}
}
