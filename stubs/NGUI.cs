// Stand-in for NGUI, the user-interface library: a sprite's name, a label's text and a button's
// sprite, kept as plain values; nothing is drawn. A tapped button gets OnClick from the host and
// sends its functionName to its target, when it names one.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName = "";
}

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UIButton : MonoBehaviour {
	public string normalSprite = "";
	public GameObject target;
	public string functionName;

	void OnClick () {
		if(target != null){
			target.SendMessage(functionName);
		}
	}
}
