using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Downloads user photos into UITextures, one stAvatarReq per request. A photo name is fetched from
/// the photo address of the server-state list (WEBURL.REQ_DOWNLOAD_PHOTO) unless bDirectUrl says
/// the name is already an address; a user with no photo gets the default picture for MAN_WOMAN.
/// Downloaded textures are kept in AnyTexCache; isRefresh fetches again.
/// </summary>
public class AvtDownloader : MonoBehaviour
{
	public static AvtDownloader Instance;

	List<stAvatarReq> listReq = new List<stAvatarReq>();

	void Awake()
	{
		Instance = this;
	}

	public void reqAvatar(bool isMain, bool isPhoto, bool isRefresh, string name, GameObject objParent, UITexture uTex,
	                      float width, float height, bool bReady, bool bDirectUrl, int MAN_WOMAN, bool bEnabled)
	{
		stAvatarReq req = new stAvatarReq();
		req.isMain = isMain;
		req.isPhoto = isPhoto;
		req.isRefresh = isRefresh;
		req.name = name;
		req.objParent = objParent;
		req.uTex = uTex;
		req.width = width;
		req.height = height;
		req.bReady = bReady;
		req.bDirectUrl = bDirectUrl;
		req.MAN_WOMAN = MAN_WOMAN;
		req.bEnabled = bEnabled;

		if (!isPhoto || name == null || name.Length == 0)
		{
			SetTexture(req, (Texture)Resources.Load("Avatar/DefaultPhoto_" + MAN_WOMAN, typeof(Texture)));
			return;
		}
		if (!isRefresh && AnyTexCache.texList.ContainsKey(name))
		{
			SetTexture(req, AnyTexCache.texList[name]);
			return;
		}

		listReq.Add(req);
		StartCoroutine(Download(req));
	}

	/// <summary>
	/// Drops the pending downloads for this texture, for example when its list row is reused.
	/// </summary>
	public void SetBreakUITexture(UITexture uTex)
	{
		for (int i = 0; i < listReq.Count; i++)
		{
			if (listReq[i].uTex == uTex)
				listReq[i].bBreakProcess = true;
		}
	}

	IEnumerator Download(stAvatarReq req)
	{
		req.isDownloading = true;
		string url = req.bDirectUrl ? req.name : webServerSet.Instance.Get_Url(WEBURL.REQ_DOWNLOAD_PHOTO) + "?photo=" + WWW.EscapeURL(req.name);

		WWW www = new WWW(url);
		yield return www;

		req.isDownloading = false;
		listReq.Remove(req);
		if (www.error != null)
		{
			req.errorCode = 1;
			Debug.Log("AvtDownloader : " + www.error);
			yield break;
		}

		AnyTexCache.texList[req.name] = www.texture;
		if (!req.bBreakProcess)
			SetTexture(req, www.texture);
	}

	void SetTexture(stAvatarReq req, Texture tex)
	{
		req.isCompleted = true;
		if (req.uTex == null)
			return;
		req.uTex.mainTexture = tex;
		if (req.bEnabled)
			req.uTex.enabled = true;
	}
}
