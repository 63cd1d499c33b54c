using UnityEngine;

/// <summary>
/// The lobby's effect sounds (SOUNDIDX). Sounds are names here: a played sound is logged.
/// </summary>
public class SOUND : MonoBehaviour
{
	public static SOUND Instance;

	void Awake()
	{
		Instance = this;
	}

	public void play(SOUNDIDX idx, float delay, bool loop)
	{
		Debug.Log("[SOUND] play " + idx + " delay " + delay + (loop ? " loop" : string.Empty));
	}
}
