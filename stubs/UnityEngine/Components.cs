// Stand-in for Unity 4's engine API (Animation, ParticleSystem, Camera, Collider): names and state only, no rendering.
// Written for this project; not the vendor's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AnimationState
	{
		public float speed = 1f;
		public bool enabled;
	}

	// Clips are names; a played clip stays "playing" until stopped (no clip lengths are known here).
	public sealed class Animation : Behaviour
	{
		[NonSerialized] Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
		public string clipName = "";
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
					m_States[name] = s;
				}
				return s;
			}
		}

		// The default clip: clipName, else the first of clipNames.
		public bool Play() { return PlayState(!string.IsNullOrEmpty(clipName) || clipNames.Count == 0 ? clipName : clipNames[0]); }

		public bool Play(string animation)
		{
			if (string.IsNullOrEmpty(animation)) return false;
			return PlayState(animation);
		}

		bool PlayState(string animation)
		{
			Stop();
			this[animation].enabled = true;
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
			foreach (AnimationState s in m_States.Values) s.enabled = false;
		}
	}

	// Nothing is drawn, so playing, stopping and pausing leave nothing to see.
	public sealed class ParticleSystem : Component
	{
		public float startDelay;
		public bool loop = true;

		public void Play() { }
		public void Stop() { }
		public void Pause() { }
	}

	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 1f;

		// Orthographic mapping of the screen onto the camera's view (height = 2 * orthographicSize).
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float h = Screen.height > 0 ? Screen.height : 1;
			float unit = 2f * orthographicSize / h;
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width * 0.5f) * unit, c.y + (position.y - Screen.height * 0.5f) * unit, position.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}
}
