using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Starts the game on the team selection screen and plays the commands read from standard input,
/// one a line, as Unity's input would come: frames, click, key, axis, touch, load, open, show, and
/// tournament, snatch and ads for the callers that are not part of this code.
/// </summary>
public static class Program {

	public const float frameTime = 1 / 30.0f;

	public static void Main () {
		Scenes.Start();
		string line;
		while((line = Console.ReadLine()) != null){
			try {
				Command(line);
			} catch(Exception e) {
				Console.WriteLine("cannot " + line.Trim() + ": " + e.Message);
			}
		}
	}

	// One command line; the tests play theirs through here too.
	public static void Command (string line) {
		string[] words = line.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0 || words[0].StartsWith("#")) return;
		switch(words[0]){
		case "frames":
			for(int i = int.Parse(words[1]); i > 0; i--) Engine.Frame(frameTime);
			break;
		case "click":
			GameObject button = Active(words[1]);
			Engine.Run(() => button.SendMessage(words.Length > 2 ? words[2] : "OnClick"));
			break;
		case "key":
			KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
			if(words[2] == "down") Input.keys.Add(key); else Input.keys.Remove(key);
			break;
		case "axis":
			Input.horizontal = float.Parse(words[1], CultureInfo.InvariantCulture);
			Input.vertical = float.Parse(words[2], CultureInfo.InvariantCulture);
			break;
		case "touch":
			Input.touches = new Touch[words.Length / 2];
			for(int i = 1; i + 1 < words.Length; i += 2){
				Rect area = Active(words[i]).GetComponent<GUITexture>().pixelInset;
				TouchPhase phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), words[i + 1]);
				Input.touches[i / 2] = new Touch {phase = phase, position = new Vector2(area.x + area.width / 2, area.y + area.height / 2)};
			}
			Engine.Frame(frameTime);
			Input.touches = new Touch[0];
			break;
		case "load":
			Engine.Run(() => Application.LoadLevel(words[1]));
			break;
		case "open":
			Engine.Run(() => UnityEngine.Object.Instantiate(Resources.Load(words[1])));
			break;
		case "tournament":
			// The main menu's tournament and its rounds: team 1 keeps the pick, an opponent is drawn.
			ControllerScript.isTorunament = true;
			TorunametManagerScript.instance.tournamentProgressStatus = int.Parse(words[1]);
			ControllerScript.team2 = string.Empty;
			Engine.Run(() => Application.LoadLevel("TeamSelectionScene"));
			break;
		case "snatch":
			// The HUD's snatch button.
			ControllerScript.playerForceSnatchEnabled = true;
			break;
		case "ads":
			// The main menu, the pause button, the more-games button and the return to the app.
			Constants.currentState = (Constants.States)Enum.Parse(typeof(Constants.States), words[1]);
			Engine.Run(() => GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState());
			break;
		case "show":
			Show(Engine.objects.Find(o => o.name == words[1]) ?? throw new ArgumentException("no object " + words[1]));
			break;
		default:
			throw new ArgumentException("unknown command");
		}
	}

	static GameObject Active (string name) {
		return GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
	}

	// What the screen would show of an object.
	static void Show (GameObject o) {
		Console.WriteLine(o.name + " active=" + o.activeInHierarchy + " position=" + o.transform.position);
		foreach(Component c in o.GetComponents<Component>()){
			string fields = "";
			foreach(FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)){
				object value = f.GetValue(c);
				UnityEngine.Object named = value as UnityEngine.Object;
				fields += " " + f.Name + "=" + (named != null ? named.name : value is UnityEngine.Object || value == null ? "null" : value);
			}
			Console.WriteLine("  " + c.GetType().Name + fields);
		}
	}
}
