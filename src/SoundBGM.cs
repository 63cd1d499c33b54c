using UnityEngine;

/// <summary>
/// The background music. PlayBGM's delay counts samples at 44100 Hz, as Unity 4's
/// AudioSource.Play(ulong) does. Sounds are names here: playing and stopping are logged.
/// </summary>
public class SoundBGM : MonoBehaviour
{
	public static SoundBGM Instance;

	void Awake()
	{
		Instance = this;
	}

	public void PlayBGM(ulong delay)
	{
		Debug.Log("[SoundBGM] play delay " + delay);
	}

	public void StopBGM()
	{
		Debug.Log("[SoundBGM] stop");
	}
}
