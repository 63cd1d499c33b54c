using UnityEngine;
using System.Collections;

/// <summary>
/// Downloads Facebook profile pictures into UITextures: the picture at url is put on the texture
/// at w by h, then FacebookMain hears of it under the name given (DoneDownloadFBPicture). The
/// first two arguments (0 and true at every call) are not used.
/// </summary>
public class FBPictureManager : MonoBehaviour
{
	public static FBPictureManager Instance;

	void Awake()
	{
		Instance = this;
	}

	public void reqPicture(int n, bool b, string name, string url, UITexture utTex, float w, float h)
	{
		StartCoroutine(Download(name, url, utTex, w, h));
	}

	IEnumerator Download(string name, string url, UITexture utTex, float w, float h)
	{
		WWW www = new WWW(url);
		yield return www;

		if (www.error != null)
		{
			Debug.Log("FBPictureManager : " + www.error);
			yield break;
		}
		// The row may have been removed meanwhile (a new friend list).
		if (utTex == null)
			yield break;

		utTex.material = new Material(Shader.Find("Unlit/Transparent Colored"));
		utTex.mainTexture = www.texture;
		utTex.transform.localScale = new Vector3(w, h, 1f);
		FacebookMain.Instance.DoneDownloadFBPicture(name, utTex);
	}
}
