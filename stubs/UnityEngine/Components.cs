// Stand-in for Unity's animation, camera, audio and GUI texture components. Animation clips are
// blank placeholders of one second: Play restarts one, which plays until normalizedTime reaches 1.
using System.Collections.Generic;

namespace UnityEngine {

	public class AnimationState {
		public float speed = 1;
		public float normalizedTime;
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;

		public AnimationState this[string clip] {
			get {
				AnimationState s;
				if (!states.TryGetValue(clip, out s)) states[clip] = s = new AnimationState();
				return s;
			}
		}

		public void Play(string clip) {
			playing = this[clip];
			playing.normalizedTime = 0;
		}

		public void Stop() { playing = null; }
		public bool IsPlaying(string clip) { return playing != null && playing == this[clip]; }

		void Update() {
			if (playing != null && (playing.normalizedTime += Time.deltaTime * playing.speed) >= 1) playing = null;
		}
	}

	public class Camera : Behaviour {
		public static Camera main {
			get {
				GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
				return o == null ? null : o.GetComponent<Camera>();
			}
		}
	}

	// Prints what it plays, for want of a speaker.
	public class AudioSource : Behaviour {
		public bool isPlaying;
		public void Play() { isPlaying = true; Debug.Log("AudioSource " + name + " plays"); }
		public void Stop() { isPlaying = false; Debug.Log("AudioSource " + name + " stops"); }
	}

	// A rectangle of the screen, in pixels.
	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class Texture : Object {}
}
