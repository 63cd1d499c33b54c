// The host example's stand-in for the sender of the usage time left, which the tree does not hold: at
// the home's first frame it hands PANEL_CutTimeInfo the seconds the run supplies (--cut-time).
using UnityEngine;

public class CutTimeSender : MonoBehaviour
{
	public int nSeconds;

	void Update()
	{
		PANEL_CutTimeInfo.Instance.SetCutNowTime(nSeconds);
		enabled = false;
	}
}
