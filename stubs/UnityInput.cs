// Stand-in for the Unity engine: input, screen, saved preferences, application and WWW helpers.
// The host program feeds input frame by frame through the stand-in-only members of Input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine{
	public enum TouchPhase{ Began, Moved, Stationary, Ended, Canceled }

	public struct Touch{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }

		public Touch(Vector2 position, TouchPhase phase){
			this.position = position;
			this.phase = phase;
		}
	}

	public static class Input{
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly HashSet<string> heldBefore = new HashSet<string>();
		static bool mouseDown, mouseDownBefore;
		static Vector3 mouse;
		static Touch[] touches = new Touch[0];

		public static Vector3 mousePosition => mouse;
		public static int touchCount => touches.Length;

		public static bool GetMouseButton(int button){ return button == 0 && mouseDown; }
		public static bool GetMouseButtonDown(int button){ return button == 0 && mouseDown && !mouseDownBefore; }
		public static bool GetMouseButtonUp(int button){ return button == 0 && !mouseDown && mouseDownBefore; }

		public static bool GetButton(string name){ return held.Contains(name); }
		public static bool GetButtonDown(string name){ return held.Contains(name) && !heldBefore.Contains(name); }
		public static bool GetButtonUp(string name){ return !held.Contains(name) && heldBefore.Contains(name); }
		public static bool GetKey(string name){ return held.Contains(name); }

		public static float GetAxisRaw(string axis){
			if(axis == "Horizontal")return (GetKey("right") ? 1 : 0) - (GetKey("left") ? 1 : 0);
			if(axis == "Vertical")return (GetKey("up") ? 1 : 0) - (GetKey("down") ? 1 : 0);
			return 0;
		}

		public static Touch GetTouch(int index){ return touches[index]; }

		/// <summary>Stand-in only: mouse in Unity screen pixels (origin bottom-left); only button 0 exists.</summary>
		public static void SetMouse(float x, float y, bool down){
			mouse = new Vector3(x, y, 0);
			mouseDown = down;
		}

		/// <summary>Stand-in only: holds or releases a key or button name.</summary>
		public static void SetKey(string name, bool isHeld){
			if(isHeld)held.Add(name);
			else held.Remove(name);
		}

		/// <summary>Stand-in only: the touches of this frame.</summary>
		public static void SetTouches(params Touch[] list){
			touches = list ?? new Touch[0];
		}

		/// <summary>Stand-in only: copies the current state to the previous one after each frame.</summary>
		public static void EndFrame(){
			heldBefore.Clear();
			heldBefore.UnionWith(held);
			mouseDownBefore = mouseDown;
		}

		/// <summary>Stand-in only: clears current and previous state.</summary>
		public static void Reset(){
			held.Clear();
			heldBefore.Clear();
			mouseDown = false;
			mouseDownBefore = false;
			mouse = new Vector3(0, 0, 0);
			touches = new Touch[0];
		}
	}

	public static class Screen{
		public static int width => 854;
		public static int height => 480;
	}

	/// <summary>Values live in memory; Save() writes them to PlayerPrefs.json in the working directory.</summary>
	public static class PlayerPrefs{
		const string FileName = "PlayerPrefs.json";
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		static Dictionary<string, string> strings = new Dictionary<string, string>();
		static bool loaded;

		class Store{
			public Dictionary<string, int> Ints { get; set; }
			public Dictionary<string, string> Strings { get; set; }
		}

		static void EnsureLoaded(){
			if(loaded)return;
			loaded = true;
			if(!File.Exists(FileName))return;
			Store store = JsonSerializer.Deserialize<Store>(File.ReadAllText(FileName));
			if(store?.Ints != null)ints = store.Ints;
			if(store?.Strings != null)strings = store.Strings;
		}

		public static int GetInt(string key){ return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue){
			EnsureLoaded();
			return ints.TryGetValue(key, out int v) ? v : defaultValue;
		}

		public static string GetString(string key){ return GetString(key, ""); }

		public static string GetString(string key, string defaultValue){
			EnsureLoaded();
			return strings.TryGetValue(key, out string v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value){
			EnsureLoaded();
			ints[key] = value;
		}

		public static void SetString(string key, string value){
			EnsureLoaded();
			strings[key] = value;
		}

		public static void Save(){
			EnsureLoaded();
			Store store = new Store{ Ints = ints, Strings = strings };
			File.WriteAllText(FileName, JsonSerializer.Serialize(store));
		}

		/// <summary>Clears everything in memory (the file is left until the next Save).</summary>
		public static void DeleteAll(){
			loaded = true;
			ints.Clear();
			strings.Clear();
		}
	}

	public enum RuntimePlatform{ WindowsPlayer, OSXPlayer, LinuxPlayer, Android, IPhonePlayer }

	public static class Application{
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

		public static void OpenURL(string url){
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class WWW{
		public static string EscapeURL(string s){
			return System.Net.WebUtility.UrlEncode(s);
		}
	}
}
