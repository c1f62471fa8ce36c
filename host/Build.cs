// The host: plays the engine player's and the phone's part. These helpers make the objects an
// engine scene file would hold: named objects, children, components and inspector values.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Build
{
	/// <summary>Root objects of the scene built last, in creation order (for the printout).</summary>
	public static List<GameObject> roots = new List<GameObject>();

	static Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

	/// <summary>A blank placeholder texture named by its role; one per role, like an asset.</summary>
	public static Texture2D Tex(string role)
	{
		Texture2D t;
		if (!textures.TryGetValue(role, out t))
		{
			t = new Texture2D(role);
			textures[role] = t;
		}
		return t;
	}

	public static GameObject Root(string name)
	{
		GameObject go = new GameObject(name);
		roots.Add(go);
		return go;
	}

	public static GameObject Node(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}

	/// <summary>Several empty children (meshes the code only shows and hides).</summary>
	public static void Nodes(GameObject parent, params string[] names)
	{
		foreach (string n in names)
		{
			Node(n, parent);
		}
	}

	public static GameObject Rend(GameObject go, string material)
	{
		go.AddComponent<Renderer>().material = new Material(material);
		return go;
	}

	public static void Texts(GameObject parent, params string[] names)
	{
		foreach (string n in names)
		{
			Node(n, parent).AddComponent<GUIText>();
		}
	}

	public static void Images(GameObject parent, params string[] names)
	{
		foreach (string n in names)
		{
			Node(n, parent).AddComponent<GUITexture>().texture = Tex(n);
		}
	}

	/// <summary>Res0Text..Res4Text and Res0Icon..Res4Icon of the island and ship dialogs.</summary>
	public static void Resources5(GameObject parent)
	{
		for (int i = 0; i < 5; i++)
		{
			Texts(parent, "Res" + i + "Text");
		}
		for (int i = 0; i < 5; i++)
		{
			Images(parent, "Res" + i + "Icon");
		}
	}

	/// <summary>Objective0Icon..3Icon and Objective0Text..3Text.</summary>
	public static void Objectives(GameObject parent)
	{
		for (int i = 0; i < 4; i++)
		{
			Images(parent, "Objective" + i + "Icon");
		}
		for (int i = 0; i < 4; i++)
		{
			Texts(parent, "Objective" + i + "Text");
		}
	}

	public static T Menu<T>(string name, int dialogId) where T : MenuGeneral
	{
		T menu = Root(name).AddComponent<T>();
		menu.dialogId = dialogId;
		return menu;
	}

	/// <summary>A GUITexture button with its normal, over and disabled images.</summary>
	public static T Button<T>(GameObject parent, string name) where T : ButtonGeneral
	{
		GameObject go = Node(name, parent);
		go.AddComponent<GUITexture>().texture = Tex("normal");
		T b = go.AddComponent<T>();
		b.textureNormal = Tex("normal");
		b.textureOver = Tex("over");
		b.textureDisabled = Tex("disabled");
		return b;
	}

	/// <summary>A checkbox: its own checked/notchecked images, no hover images.</summary>
	public static T Checkbox<T>(GameObject parent, string name) where T : ButtonGeneral
	{
		GameObject go = Node(name, parent);
		go.AddComponent<GUITexture>().texture = Tex("checked");
		T b = go.AddComponent<T>();
		Fill(b, "textureChecked=checked", "textureNotChecked=notchecked");
		return b;
	}

	/// <summary>
	/// Sets inspector fields by name to placeholders of the field's type: Texture2D, Material,
	/// AudioClip (named after the field, or after the part behind '='), GUIStyle.
	/// </summary>
	public static void Fill(object c, params string[] fields)
	{
		foreach (string f in fields)
		{
			string field = f;
			string role = f;
			int eq = f.IndexOf('=');
			if (eq >= 0)
			{
				field = f.Substring(0, eq);
				role = f.Substring(eq + 1);
			}
			FieldInfo fi = c.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance);
			object value = null;
			if (fi.FieldType == typeof(Texture2D))
			{
				value = Tex(role);
			}
			else if (fi.FieldType == typeof(Material))
			{
				value = new Material(role);
			}
			else if (fi.FieldType == typeof(AudioClip))
			{
				value = new AudioClip(role, 1f);
			}
			else if (fi.FieldType == typeof(GUIStyle))
			{
				value = new GUIStyle();
			}
			fi.SetValue(c, value);
		}
	}

	/// <summary>Texture2D[count] named prefix+index (or the names given).</summary>
	public static Texture2D[] TexArray(string prefix, int count)
	{
		Texture2D[] a = new Texture2D[count];
		for (int i = 0; i < count; i++)
		{
			a[i] = Tex(prefix + i);
		}
		return a;
	}

	/// <summary>The sound clips set in the inspector on Engine and GameEngine.</summary>
	public static AudioManager Audio(GameObject go)
	{
		AudioManager a = go.AddComponent<AudioManager>();
		Fill(a, "music", "endGameWin", "endGameLost", "soundMoney", "soundClick", "soundShipBuilt",
			"soundBuildingBuilt", "soundBuildingVillage", "soundIslandDiscovered", "soundWarrior",
			"soundDiplomat", "soundSinkingShip");
		return a;
	}

	public static void Music(string name, string clip)
	{
		Root(name).AddComponent<AudioSource>().clip = new AudioClip(clip, 120f);
	}

	/// <summary>The map frame and the water, placed by GameInitAbstract.InitGame.</summary>
	public static void Border()
	{
		GameObject border = Root("Border");
		Nodes(border, "Border-Corner-LT", "Border-Corner-LB", "Border-Corner-RT", "Border-Corner-RB");
		foreach (string s in new string[] { "Bottom", "Top", "Left", "Right" })
		{
			Rend(Node("Border-Segment-" + s, border), "Border-Segment");
		}
		GameObject water = Rend(Node("Water", border), "Water");
		water.AddComponent<AnimWater>().phases = TexArray("water", 4);
	}

	/// <summary>GUI-SETTINGS, the same tree in both scenes.</summary>
	public static void Settings(int dialogId)
	{
		GameObject m = Menu<MenuSettings>("GUI-SETTINGS", dialogId).gameObject;
		Texts(m, "Text-Headline", "Text-Sound", "Text-Graphic");
		Checkbox<CheckboxSettingsGraphic>(m, "CheckBox-Graphic");
		Checkbox<CheckboxSettingsSound>(m, "CheckBox-Sound");
		foreach (string lang in new string[] { "CS", "DE", "EN" })
		{
			Checkbox<CheckboxSettingsLanguage>(m, "CheckBox-Language-" + lang).checkbox_language = lang;
		}
		Button<ButExitSettings>(m, "Button-Exit");
	}
}
