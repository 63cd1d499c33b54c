using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The cache of downloaded textures (photos, avatars), by the name AvtDownloader fetched them by.
/// </summary>
public class AnyTexCache
{
	public static Dictionary<string, Texture> texList = new Dictionary<string, Texture>();

	public static void TexListReset()
	{
		texList.Clear();
	}

	/// <summary>
	/// Forgets one texture, so its next request downloads it again (a photo that has changed).
	/// </summary>
	public static void TexListDelete(string name)
	{
		texList.Remove(name);
	}
}
