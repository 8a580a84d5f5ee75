// Example start: plays the engine for the start scene (see README).
using System;
using System.Numerics;
using UnityEngine;

public static class Program {
	static void Main (string[] args) {
		// Two arguments set the screen size, width first; otherwise the 1024 by 768 default stays.
		if (args.Length == 2)
			(Screen.width, Screen.height) = (int.Parse(args[0]), int.Parse(args[1]));
		GoogleAnalyticsV3.instance = new GoogleAnalyticsV3();
		StartGUI start = Scene();
		start.SendMessage("Start");
		string line;
		// Each console line drives one OnGUI call, and the loop ends at end of input or once Quit
		// clears isPlaying.
		while (Application.isPlaying && (line = Console.ReadLine()) != null)
			Frame(start, line);
	}

	// StartGUI as the scene sets it up.
	public static StartGUI Scene () => new StartGUI {
		skin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle() } },
		source = new AudioSource()
	};

	public static void Frame (StartGUI start, string line) {
		string[] point = line.Split(' ');
		// Both inputs are replaced every frame: "esc" presses Escape, and "300 600" clicks at x
		// 300, y 600.
		Input.keyDown = line == "esc" ? KeyCode.Escape : null;
		Input.click = point.Length == 2 ? new Vector2(float.Parse(point[0]), float.Parse(point[1])) : null;
		start.SendMessage("OnGUI");
	}
}
