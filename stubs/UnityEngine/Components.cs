// Stand-in for Unity 4's engine API (Animation, ParticleSystem, Camera, Collider, AudioSource): names and state only, no rendering.
// Written for this project; not the vendor's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float time;
		public float weight;
		public float length;
		public bool enabled;
		public WrapMode wrapMode;
	}

	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8,
	}

	public enum PlayMode
	{
		StopSameLayer = 0,
		StopAll = 4,
	}

	// Clips are names; a played clip stays "playing" until stopped (no clip lengths are known here).
	public sealed class Animation : Behaviour
	{
		[NonSerialized] Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
		public string clipName = "";
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		public List<string> clipNames = new List<string>();

		public AnimationState this[string name]
		{
			get
			{
				if (m_States == null) m_States = new Dictionary<string, AnimationState>();
				AnimationState s;
				if (!m_States.TryGetValue(name, out s))
				{
					s = new AnimationState();
					s.name = name;
					m_States[name] = s;
				}
				return s;
			}
		}

		public bool isPlaying
		{
			get
			{
				if (m_States == null) return false;
				foreach (AnimationState s in m_States.Values) if (s.enabled) return true;
				return false;
			}
		}

		// The default clip: clipName, else the first of clipNames.
		public bool Play() { return PlayState(!string.IsNullOrEmpty(clipName) || clipNames.Count == 0 ? clipName : clipNames[0]); }
		public bool Play(PlayMode mode) { return Play(); }
		public bool Play(string animation, PlayMode mode) { return Play(animation); }

		public bool Play(string animation)
		{
			if (string.IsNullOrEmpty(animation)) return false;
			return PlayState(animation);
		}

		bool PlayState(string animation)
		{
			Stop();
			AnimationState s = this[animation];
			s.enabled = true;
			s.time = 0f;
			return true;
		}

		public bool IsPlaying(string name)
		{
			AnimationState s;
			return m_States != null && m_States.TryGetValue(name, out s) && s.enabled;
		}

		public void Stop()
		{
			if (m_States == null) return;
			foreach (AnimationState s in m_States.Values) { s.enabled = false; s.time = 0f; }
		}

		public void Stop(string name)
		{
			AnimationState s;
			if (m_States != null && m_States.TryGetValue(name, out s)) { s.enabled = false; s.time = 0f; }
		}

		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public void Sample() { }
		public AnimationClip GetClip(string name) { return null; }
		public int GetClipCount() { return clipNames.Count; }
	}

	public sealed class AnimationClip : Object
	{
		public float length;
	}

	public sealed class ParticleSystem : Component
	{
		[NonSerialized] bool m_Playing;
		[NonSerialized] bool m_Paused;
		public float startDelay;
		public bool loop = true;
		public bool playOnAwake = true;
		public float duration = 5f;
		public float playbackSpeed = 1f;
		public bool enableEmission = true;

		public bool isPlaying { get { return m_Playing; } }
		public bool isPaused { get { return m_Paused; } }
		public bool isStopped { get { return !m_Playing && !m_Paused; } }

		public void Play() { Play(true); }
		public void Play(bool withChildren)
		{
			m_Playing = true; m_Paused = false;
			if (withChildren) foreach (ParticleSystem p in Children()) p.Play(false);
		}

		public void Stop() { Stop(true); }
		public void Stop(bool withChildren)
		{
			m_Playing = false; m_Paused = false;
			if (withChildren) foreach (ParticleSystem p in Children()) p.Stop(false);
		}

		public void Pause() { Pause(true); }
		public void Pause(bool withChildren)
		{
			if (m_Playing) { m_Playing = false; m_Paused = true; }
			if (withChildren) foreach (ParticleSystem p in Children()) p.Pause(false);
		}

		public void Clear() { }
		public void Clear(bool withChildren) { }

		IEnumerable<ParticleSystem> Children()
		{
			foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
				if (p != this) yield return p;
		}
	}

	public sealed class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 1f;
		public float fieldOfView = 60f;
		public float depth;
		public int cullingMask = -1;
		public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0f);

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.AllGameObjects)
					if (go.tag == "MainCamera" && go.activeInHierarchy)
					{
						Camera c = go.GetComponent<Camera>();
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}

		// Orthographic mapping of the screen onto the camera's view (height = 2 * orthographicSize).
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float h = Screen.height > 0 ? Screen.height : 1;
			float unit = 2f * orthographicSize / h;
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width * 0.5f) * unit, c.y + (position.y - Screen.height * 0.5f) * unit, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float h = Screen.height > 0 ? Screen.height : 1;
			float unit = 2f * orthographicSize / h;
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) / unit + Screen.width * 0.5f, (position.y - c.y) / unit + Screen.height * 0.5f, position.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public sealed class AudioClip : Object
	{
		public float length;
	}

	// Plays nothing: clip, volume and play state only.
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		public bool playOnAwake = true;
		[NonSerialized] bool m_Playing;
		[NonSerialized] public AudioClip lastOneShot;

		public bool isPlaying { get { return m_Playing; } }

		public void Play() { m_Playing = clip != null; }
		public void Play(ulong delay) { Play(); }
		public void Stop() { m_Playing = false; }
		public void Pause() { m_Playing = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { lastOneShot = clip; }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}
}
