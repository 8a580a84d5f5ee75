// Stand-in for the Unity engine: the members src/ and the example call; each engine action
// prints a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;

	/// <summary>
	/// Only null is false here, unlike Unity, which also treats a destroyed object as false.
	/// </summary>
	public static implicit operator bool (Object o) => o != null;
}

public class MonoBehaviour : Object {
	/// <summary>
	/// Calls the method on this object alone and throws if it is missing, where Unity reaches every
	/// script on the GameObject and logs an error.
	/// </summary>
	public void SendMessage (string methodName) =>
		GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
}

public class GameObject : Object {}
public class Texture2D : Object {}
public class GUIStyle {}

public class TextAsset : Object {
	public string text;
}

public class GUISkin : Object {
	public GUIStyle[] customStyles;
}

public record struct Rect (float x, float y, float width, float height) {
	public override string ToString () => $"{x} {y} {width} {height}";
}

public enum KeyCode { Escape }

public static class Screen {
	public static int width = 1024, height = 768;
}

// This OnGUI call's key pressed and point clicked (y down).
public static class Input {
	public static KeyCode? keyDown;
	public static Vector2? click;

	public static bool GetKeyDown (KeyCode key) => keyDown == key;
}

public static class GUI {
	public static GUISkin skin;

	public static void Box (Rect position, object content, GUIStyle style) =>
		Console.WriteLine("Box " + position + (content is Texture2D texture ? " " + texture.name : string.Empty));

	public static bool Button (Rect r, string text) =>
		Input.click is Vector2 p && p.X >= r.x && p.X < r.x + r.width && p.Y >= r.y && p.Y < r.y + r.height;
}

public class AudioSource {
	public void Stop () {}
	public void Play () => Console.WriteLine("Play");
}

public static class Application {
	public static bool isPlaying = true;

	public static void LoadLevel (string name) => Console.WriteLine("LoadLevel " + name);

	public static void Quit () {
		Console.WriteLine("Quit");
		isPlaying = false;
	}
}

public static class PlayerPrefs {
	/// <summary>
	/// Values live only in memory for the run, unlike Unity, which saves them.
	/// </summary>
	static readonly Dictionary<string, int> values = new();

	public static int GetInt (string key) => values.GetValueOrDefault(key);
	public static void SetInt (string key, int value) => values[key] = value;
}

// Assets are the files under ./Assets/Resources/, named after the file: a TextAsset is a .xml
// or .txt file, a Texture2D an image file.
public static class Resources {
	public static T Load<T> (string path) where T : Object =>
		Find<T>(Path.GetDirectoryName(path), Path.GetFileName(path) + ".*", SearchOption.TopDirectoryOnly).FirstOrDefault();

	public static T[] LoadAll<T> (string folder) where T : Object => Find<T>(folder, "*", SearchOption.AllDirectories);

	static T[] Find<T> (string folder, string pattern, SearchOption option) where T : Object {
		folder = "Assets/Resources/" + folder;
		return (Directory.Exists(folder) ? Directory.GetFiles(folder, pattern, option) : [])
			.Select(Asset<T>).Where(asset => asset != null).ToArray();
	}

	static T Asset<T> (string file) where T : Object {
		Object asset = Path.GetExtension(file).ToLower() switch {
			".xml" or ".txt" => new TextAsset { text = File.ReadAllText(file) },
			".png" or ".jpg" => new Texture2D(),
			_ => null
		};
		asset?.name = Path.GetFileNameWithoutExtension(file);
		return asset as T;
	}
}
