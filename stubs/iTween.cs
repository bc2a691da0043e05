// Stand-in for iTween, the tweening library: ScaleTo and ScaleFrom move an object's scale over
// "time" seconds, in a straight line whatever the easing; keys are read without regard to case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from, to;
	float time, elapsed;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for(int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args) { Tween(target, target.transform.localScale, Scale(args, target.transform.localScale), args); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Tween(target, Scale(args, target.transform.localScale), target.transform.localScale, args); }

	static Vector3 Scale(Hashtable args, Vector3 current) {
		return new Vector3(args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : current.x, args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : current.y, args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : current.z);
	}

	static void Tween(GameObject target, Vector3 from, Vector3 to, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.from = from;
		tween.to = to;
		tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		target.transform.localScale = from;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float done = Mathf.Clamp(elapsed / time, 0, 1);
		transform.localScale = from + (to - from) * done;
		enabled = done < 1;
	}
}
