using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The cache of downloaded textures (photos, avatars), by address.
/// </summary>
public class AnyTexCache
{
	public static Dictionary<string, Texture> texList = new Dictionary<string, Texture>();

	public static void TexListReset()
	{
		texList.Clear();
	}
}
