// The host: plays the engine player's and the phone's part. It starts the menu scene, turns typed
// commands into the mouse, keys and phone messages the game reacts to, runs frames, and prints
// the screen as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class GameHost
{
	/// <summary>Frames run after each command.</summary>
	public const float commandSeconds = 0.25f;

	static bool registered = false;
	static bool quitTyped = false;
	static List<object> statics = new List<object>();

	/// <summary>True after `quit` or when the game called Application.Quit.</summary>
	public static bool Quit
	{
		get { return quitTyped || Application.quitRequested; }
	}

	/// <summary>A fresh start of the app with its data folder and a fixed random seed.</summary>
	public static void Start(string dataPath, int seed)
	{
		Directory.CreateDirectory(dataPath);
		SceneRunner.Reset();
		Application.persistentDataPath = dataPath;
		Application.quitRequested = false;
		quitTyped = false;
		UnityEngine.Random.InitState(seed);
		if (!registered)
		{
			SceneRunner.RegisterScene("Menu", Scenes.BuildMenu);
			SceneRunner.RegisterScene("Game", Scenes.BuildGame);
			Prefabs.RegisterAll();
			registered = true;
		}
		FreshStatics();
		ResetInput();
		Debug.messages.Clear();
		AudioSource.played.Clear();

		SceneRunner.LoadScene("Menu");
		Frames(commandSeconds, null);
	}

	/// <summary>
	/// Statics outlive scenes and earlier starts in one process. The first start keeps a copy of
	/// the game's static fields as a new process has them; each later start puts them back.
	/// </summary>
	static void FreshStatics()
	{
		bool first = statics.Count == 0;
		int n = 0;
		foreach (Type t in new Type[] { typeof(SeaEmpire3Engine), typeof(SeaEmpire3Menus), typeof(SeaEmpire3Strings) })
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
			{
				if (f.IsLiteral || f.IsInitOnly)
				{
					continue;
				}
				if (first)
				{
					statics.Add(Copy(f.GetValue(null)));
				}
				else
				{
					f.SetValue(null, Copy(statics[n]));
				}
				n++;
			}
		}
	}

	/// <summary>Arrays and lists are copied, so the kept values stay as they were.</summary>
	static object Copy(object v)
	{
		if (v is Array)
		{
			return ((Array)v).Clone();
		}
		if (v is IList && v.GetType().IsGenericType)
		{
			return Activator.CreateInstance(v.GetType(), v);
		}
		return v;
	}

	/// <summary>Runs one command line, then a quarter second of frames; returns the screen.</summary>
	public static string Execute(string commandLine)
	{
		string[] w = commandLine.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
		{
			return "";
		}
		string cmd = w[0].ToLowerInvariant();
		string arg = w.Length > 1 ? w[1] : null;
		// names may hold spaces ("Ilha Esquecida"): click takes the rest of the line, hover all
		// but its last word
		string name = w.Length > 1 ? string.Join(" ", w, 1, w.Length - 1) : null;
		string hoverName = w.Length > 2 ? string.Join(" ", w, 1, w.Length - 2) : null;
		float num;
		switch (cmd)
		{
			case "click":
			{
				GameObject go = name == null ? null : FindActive(name);
				if (go == null)
				{
					return "error: no active object " + name + "\n";
				}
				go.SendMessage("OnMouseUp");
				Frames(commandSeconds, null);
				break;
			}
			case "hover":
			{
				if (hoverName == null || !TryNumber(w[w.Length - 1], out num))
				{
					return "error: hover NAME X\n";
				}
				GameObject go = FindActive(hoverName);
				if (go == null)
				{
					return "error: no active object " + hoverName + "\n";
				}
				Input.mousePosition = new Vector3(num, UnityEngine.Screen.height / 2, 0);
				Frames(commandSeconds, go);
				break;
			}
			case "key":
				if (!Key(arg))
				{
					return "error: unknown key " + arg + " (Escape, Menu, Left, Right, Up, Down)\n";
				}
				break;
			case "scroll":
				if (!TryNumber(arg, out num))
				{
					return "error: scroll N\n";
				}
				Input.SetAxis("Mouse ScrollWheel", num);
				SceneRunner.RunFrame();
				Input.SetAxis("Mouse ScrollWheel", 0);
				Frames(commandSeconds - Time.deltaTime, null);
				break;
			case "wait":
				if (!TryNumber(arg, out num) || num < 0)
				{
					return "error: wait SECONDS\n";
				}
				Frames(num + commandSeconds, null);
				break;
			case "pause":
			{
				GameObject engine = GameObject.Find("GameEngine");
				if (engine == null)
				{
					return "error: no GameEngine (not in a game)\n";
				}
				engine.SendMessage("JavaMessage", "GAMEPAUSED");
				Frames(commandSeconds, null);
				break;
			}
			case "world":
				return World();
			case "quit":
				quitTyped = true;
				return "quit\n";
			default:
				return "error: unknown command " + w[0] + " (click, hover, key, scroll, wait, pause, world, quit)\n";
		}
		return ScreenText();
	}

	/// <summary>Keys: Escape (the phone's back key) and Menu are pressed for one frame; arrows
	/// hold their axis for the quarter second.</summary>
	static bool Key(string name)
	{
		string k = name == null ? "" : name.ToLowerInvariant();
		string axis = null;
		float v = 0;
		switch (k)
		{
			case "escape": case "back": Input.SetKeyDown(KeyCode.Escape); break;
			case "menu": Input.SetKeyDown(KeyCode.Menu); break;
			case "left": axis = "Horizontal"; v = -1; break;
			case "right": axis = "Horizontal"; v = 1; break;
			case "up": axis = "Vertical"; v = 1; break;
			case "down": axis = "Vertical"; v = -1; break;
			default: return false;
		}
		if (axis != null)
		{
			Input.SetAxis(axis, v);
		}
		Frames(commandSeconds, null);
		if (axis != null)
		{
			Input.SetAxis(axis, 0);
		}
		return true;
	}

	static void ResetInput()
	{
		Input.mousePosition = new Vector3(0, 0, 0);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Mouse ScrollWheel", 0);
	}

	/// <summary>Frames for that many seconds; the hovered object gets OnMouseOver before each.</summary>
	static void Frames(float seconds, GameObject hover)
	{
		int n = (int)Math.Round(seconds / Time.deltaTime);
		for (int i = 0; i < n && !Quit; i++)
		{
			if (hover != null && hover.activeInHierarchy)
			{
				hover.SendMessage("OnMouseOver");
			}
			SceneRunner.RunFrame();
		}
	}

	static bool TryNumber(string s, out float v)
	{
		v = 0;
		return s != null && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
	}

	/// <summary>
	/// NAME, NAME#2 (the second active object of that name, in the runner's object order), or a
	/// path A/B/C whose later parts are active direct children; each part may carry #k.
	/// </summary>
	public static GameObject FindActive(string path)
	{
		string[] parts = path.Split('/');
		GameObject found = null;
		for (int p = 0; p < parts.Length; p++)
		{
			string name = parts[p];
			int k = 1;
			int nth;
			int hash = name.LastIndexOf('#');
			if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth) && nth > 0)
			{
				name = name.Substring(0, hash);
				k = nth;
			}
			List<GameObject> candidates = new List<GameObject>();
			if (p == 0)
			{
				foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
				{
					candidates.Add(t.gameObject);
				}
			}
			else
			{
				for (int i = 0; i < found.transform.childCount; i++)
				{
					candidates.Add(found.transform.GetChild(i).gameObject);
				}
			}
			found = null;
			foreach (GameObject go in candidates)
			{
				if (go.name == name && go.activeInHierarchy && --k == 0)
				{
					found = go;
					break;
				}
			}
			if (found == null)
			{
				return null;
			}
		}
		return found;
	}

	/// <summary>
	/// The screen: scene and menu shown, every active GUIText as `name: text` and every active
	/// button as `[name] role` in hierarchy order, the camera (x, height, z) after the status bar
	/// in the game scene, the banner, then the sounds and log lines since the last screen.
	/// </summary>
	public static string ScreenText()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("scene: " + SceneRunner.loadedScene + "\n");
		sb.Append("menu: " + SeaEmpire3Menus.menuVisible + "\n");
		foreach (GameObject root in Build.roots)
		{
			if (root != null)
			{
				PrintTree(root, sb);
				if (root.name == "GUI-StatusBar")
				{
					Vector3 cam = GameObject.Find("CameraMain").transform.position;
					sb.Append("camera: (" + F(cam.x) + ", " + F(cam.y) + ", " + F(cam.z) + ")\n");
				}
			}
		}
		if (SeaEmpire3Engine.bannerView != null && SeaEmpire3Engine.bannerView.Visible)
		{
			sb.Append("banner: shown\n");
		}
		foreach (string s in AudioSource.played)
		{
			sb.Append("sound: " + s + "\n");
		}
		AudioSource.played.Clear();
		foreach (string s in Debug.messages)
		{
			sb.Append("log: " + OneLine(s) + "\n");
		}
		Debug.messages.Clear();
		return sb.ToString();
	}

	static void PrintTree(GameObject go, StringBuilder sb)
	{
		if (!go.activeInHierarchy)
		{
			return;
		}
		GUIText text = go.GetComponent<GUIText>();
		if (text != null)
		{
			sb.Append(go.name + ": " + OneLine(text.text) + "\n");
		}
		if (go.GetComponent<ButtonGeneral>() != null)
		{
			Texture tex = go.GetComponent<GUITexture>().texture;
			sb.Append("[" + go.name + "] " + (tex == null ? "none" : tex.name) + "\n");
		}
		for (int i = 0; i < go.transform.childCount; i++)
		{
			PrintTree(go.transform.GetChild(i).gameObject, sb);
		}
	}

	static string OneLine(string s)
	{
		return s == null ? "" : s.Replace("\r", "").Replace("\n", "\\n");
	}

	static string F(float v)
	{
		return v.ToString("0.0", CultureInfo.InvariantCulture);
	}

	static string Pos(GameObject go)
	{
		return "(" + F(go.transform.position.x) + ", " + F(go.transform.position.z) + ")";
	}

	static string List(float[] a)
	{
		if (a == null)
		{
			return "-";
		}
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < a.Length; i++)
		{
			sb.Append(i == 0 ? "" : "/").Append((int)a[i]);
		}
		return sb.ToString();
	}

	/// <summary>
	/// `world`: the day and time, then one line per player, island, ship and sea object, each with
	/// its name, owner and position (x, z). No frames run.
	/// </summary>
	public static string World()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("day: " + SeaEmpire3Engine.GetGameDay() + " time: " + F(SeaEmpire3Engine.globalGameTime)
			+ " speed: " + F(SeaEmpire3Engine.speedMultiplier) + " current player: " + SeaEmpire3Engine.currentPlayerId + "\n");
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Player"))
		{
			PlayerControl pc = go.GetComponent<PlayerControl>();
			sb.Append("player " + go.name + " id " + pc.id + " ai " + pc.ai + " resources " + List(pc.resources) + "\n");
		}
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Island"))
		{
			IslandControl ic = go.GetComponent<IslandControl>();
			sb.Append("island " + go.name + " type " + ic.islandType + " owner " + ic.ownerId + " at " + Pos(go)
				+ " resources " + List(ic.resources) + "\n");
		}
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Boat"))
		{
			ShipControl sc = go.GetComponent<ShipControl>();
			string state = sc.sinking ? "sinking" : sc.landed ? "landed" : sc.moving ? "moving" : "idle";
			sb.Append("ship " + go.name + " type " + sc.type + " owner " + sc.ownerId + " at " + Pos(go) + " " + state
				+ (sc.islandDst != null ? " to " + sc.islandDst.name : "") + " cargo " + List(sc.resourcesLoaded) + "\n");
		}
		foreach (GameObjectControl oc in UnityEngine.Object.FindObjectsOfType<GameObjectControl>())
		{
			sb.Append("object " + oc.gameObject.name + " type " + oc.objectType + " at " + Pos(oc.gameObject) + "\n");
		}
		return sb.ToString();
	}
}
