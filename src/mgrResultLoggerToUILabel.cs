using UnityEngine;

/// <summary>
/// ResultLoggerToUILabel's log for the address-book screen: the Facebook result goes to the label
/// ulMsg and each pair to FacebookAddressManager, which picks my profile and my friends out of them.
/// </summary>
public static class mgrResultLoggerToUILabel
{
	public static UILabel ulMsg;

	public static void logObject(object o)
	{
		ResultLoggerToUILabel.logObject(o, ulMsg, FacebookAddressManager.Instance.CallBackFromResultLoggerHashtable, FacebookAddressManager.Instance.CallBackFromResultLogger);
	}
}
