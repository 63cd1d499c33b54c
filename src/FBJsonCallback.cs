using System;
using LitJson;

/// <summary>
/// The callback that the Facebook screens (FacebookMain, FacebookAddressManager) give FB.API: it hands
/// their handler the result's error and the result's text read as JSON.
/// </summary>
public static class FBJsonCallback
{
	public static FacebookDelegate To(Action<string, object> handler)
	{
		return delegate(FBResult result) { handler(result.Error, JsonMapper.ToObject(result.Text)); };
	}
}
