using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh as the host does, plays host commands, and reads what the
/// game printed.
/// </summary>
public abstract class GameTest : IDisposable {
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	// The settings and flags as the game starts with them, put back before each test.
	static readonly Dictionary<FieldInfo, object> fresh = typeof(Constants).GetFields().Concat(typeof(ControllerScript).GetFields())
		.Where(f => f.IsStatic && !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));

	protected GameTest () {
		foreach(KeyValuePair<FieldInfo, object> field in fresh) field.Key.SetValue(null, field.Value);
		PlayerPrefs.DeleteAll();
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		Console.SetOut(output);
		Scenes.Start();
	}

	public void Dispose () { Console.SetOut(console); }

	protected static void Play (params string[] commands) {
		foreach(string command in commands) Program.Command(command);
	}

	protected int Printed (string text) { return Regex.Matches(output.ToString(), Regex.Escape(text)).Count; }

	protected static T Find<T> (string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	protected static Player_Script Player (string name) { return Find<Player_Script>(name); }

	protected static Sphere Ball { get { return Find<Sphere>("Ball"); } }

	protected static InGameState_Script InGame { get { return Camera.main.GetComponent<InGameState_Script>(); } }

	// Team selection's Start, then team 1's kick-off pass to Player2.
	protected static void KickOff () {
		Play("click StartButton", "frames 40", "key Space down", "frames 2", "key Space up", "frames 20");
	}
}
