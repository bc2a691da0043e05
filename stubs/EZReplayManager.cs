// Stand-in for the EZ Replay Manager asset: while recording it keeps each frame's positions and
// rotations of the scene's root objects (the last 300 frames); play shows them again in order,
// sending __EZR_play to the scene's objects at the start and __EZR_live_ready once it has put
// everything back where live play left it.
using System.Collections.Generic;
using UnityEngine;

public enum ActionMode {STOPPED, RECORDING, PLAYING};

public class EZReplayManager : MonoBehaviour {

	class Pose {
		public Transform transform;
		public Vector3 position;
		public Quaternion rotation;
	}

	private static EZReplayManager mInstance;
	public static EZReplayManager get { get { return mInstance; } }

	ActionMode mode = ActionMode.STOPPED;
	List<List<Pose>> frames = new List<List<Pose>>();
	List<Pose> live;
	int shown;

	void Awake () { mInstance = this; }

	public ActionMode getCurrentAction () { return mode; }

	public void record () {
		frames.Clear();
		mode = ActionMode.RECORDING;
	}

	public void stop () {
		if(mode == ActionMode.RECORDING) mode = ActionMode.STOPPED;
	}

	public void play (int frame, bool sendCallbacks, bool backwards, bool backToLive) {
		live = poses();
		shown = frame;
		mode = ActionMode.PLAYING;
		tell("__EZR_play");
	}

	void LateUpdate () {
		if(mode == ActionMode.RECORDING){
			frames.Add(poses());
			if(frames.Count > 300) frames.RemoveAt(0);
		} else if(mode == ActionMode.PLAYING){
			List<Pose> next = shown < frames.Count ? frames[shown++] : live;
			foreach(Pose p in next) if(p.transform != null){ p.transform.position = p.position; p.transform.rotation = p.rotation; }
			if(next == live){
				mode = ActionMode.STOPPED;
				tell("__EZR_live_ready");
			}
		}
	}

	static List<Pose> poses () {
		return Engine.objects.FindAll(o => o.transform.parent == null).ConvertAll(o => new Pose { transform = o.transform, position = o.transform.position, rotation = o.transform.rotation });
	}

	static void tell (string message) {
		foreach(GameObject o in Engine.objects.ToArray()) o.SendMessage(message);
	}
}
