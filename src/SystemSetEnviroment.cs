/*
 * On load, disables screen sleep, initializes shared buffers, resets texture cache, applies saved
 * language.
 */
using UnityEngine;

public class SystemSetEnviroment : MonoBehaviour
{
	private void Awake()
	{
		Screen.sleepTimeout = -1;
		gPTBuffer.Initialize();
		AnyTexCache.TexListReset();
		gPTBuffer.curLanguage = (LANGUAGE)Config.getInt(CONFIGIDX.LANGUAGE);
	}

	private void Start()
	{
	}
}
