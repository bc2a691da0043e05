using UnityEngine;

/// <summary>
/// What the prefab builders beside it share: a named child with a component, and a button that
/// sends a method to its target when tapped.
/// </summary>
public class Prefabs {

	public static T Add<T>(GameObject parent, string name) where T : Component, new() {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child.AddComponent<T>();
	}

	public static UIButton Button(GameObject parent, string name, GameObject target, string method) {
		UIButton button = Add<UIButton>(parent, name);
		button.target = target;
		button.functionName = method;
		return button;
	}
}
