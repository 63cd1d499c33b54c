using UnityEngine;
using System.Collections;

/// <summary>
/// The preview of a picture picked with the camera or from the album: SetTexImage loads the local
/// file (a "file://" address, JavaCallTest.SetPicturePath) into this object's UITexture.
/// </summary>
public class PicPlane : MonoBehaviour
{
	public static PicPlane Instance;

	void Awake()
	{
		Instance = this;
	}

	public void SetTexImage(string fileUrl)
	{
		StartCoroutine(LoadTexImage(fileUrl));
	}

	IEnumerator LoadTexImage(string fileUrl)
	{
		WWW www = new WWW(fileUrl);
		yield return www;

		if (www.error != null)
		{
			Debug.Log("PicPlane : " + www.error);
			yield break;
		}
		GetComponent<UITexture>().mainTexture = www.texture;
	}
}
