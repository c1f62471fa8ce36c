// Stand-in for the Unity engine's graphics, text, sound and GUI components. They hold their state
// (texts, textures, materials, clips) and draw or play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		/// <summary>
		/// Blank placeholder art; the name tells its role.
		/// </summary>
		public Texture2D(string name)
		{
			this.name = name;
		}
	}

	public class Material : Object
	{
		internal Texture texture;
		internal Vector2 textureScale = new Vector2(1, 1);

		/// <summary>
		/// Blank placeholder material; the name tells its role.
		/// </summary>
		public Material(string name)
		{
			this.name = name;
		}

		public Texture mainTexture
		{
			set { texture = value; }
		}

		public Vector2 mainTextureScale
		{
			set { textureScale = value; }
		}
	}

	public class Renderer : Component
	{
		internal bool isEnabled = true;
		internal Material mat;

		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; }
		}

		public Material material
		{
			get
			{
				if (mat == null)
				{
					mat = new Material("blank");
				}
				return mat;
			}
			set { mat = value; }
		}
	}

	public class Mesh : Object
	{
		/// <summary>
		/// Unity's new Mesh starts with no vertices, but this stub starts every mesh with the four
		/// corners of a unit square at z 0.
		/// </summary>
		Vector3[] meshVertices = new Vector3[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0), new Vector3(1, 1, 0) };

		public Vector3[] vertices
		{
			get { return (Vector3[])meshVertices.Clone(); }
			set { meshVertices = (Vector3[])value.Clone(); }
		}
	}

	public class MeshFilter : Component
	{
		internal Mesh ownMesh;

		public Mesh mesh
		{
			get
			{
				if (ownMesh == null)
				{
					ownMesh = new Mesh();
				}
				return ownMesh;
			}
		}
	}

	public class TextMesh : Component
	{
		internal string textValue = "";

		public string text
		{
			get { return textValue; }
			set { textValue = value; }
		}
	}

	public class ParticleSystem : Component
	{
		internal float rate = 10;
		internal bool playing = true;

		public float emissionRate
		{
			set { rate = value; }
		}

		public void Pause()
		{
			playing = false;
		}

		public void Play()
		{
			playing = true;
		}
	}

	public class Animation : Component
	{
		public bool Play()
		{
			return true;
		}
	}

	public class AudioClip : Object
	{
		internal float clipLength;

		/// <summary>
		/// Silent placeholder clip; the name tells its role.
		/// </summary>
		public AudioClip(string name, float length)
		{
			this.name = name;
			clipLength = length;
		}

		public float length
		{
			get { return clipLength; }
		}
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// Names of the clips played and not yet read by the host.
		/// </summary>
		public static List<string> played = new List<string>();

		internal AudioClip audioClip;
		internal bool isMuted;
		internal float sourcePitch = 1;
		internal float sourceVolume = 1;
		internal bool playing;

		public AudioClip clip
		{
			get { return audioClip; }
			set { audioClip = value; }
		}

		public bool mute
		{
			get { return isMuted; }
			set { isMuted = value; }
		}

		public float pitch
		{
			set { sourcePitch = value; }
		}

		public float volume
		{
			set { sourceVolume = value; }
		}

		public void Play()
		{
			playing = true;
			if (!isMuted && audioClip != null)
			{
				played.Add(audioClip.name);
			}
		}

		public void Stop()
		{
			playing = false;
		}
	}

	public class GUITexture : Component
	{
		internal Texture tex;

		public Texture texture
		{
			get { return tex; }
			set { tex = value; }
		}

		/// <summary>
		/// Touches never reach this stand-in, so nothing is hit.
		/// </summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return false;
		}
	}

	public class GUIText : Component
	{
		internal string textValue = "";
		internal Material mat;

		public string text
		{
			get { return textValue; }
			set { textValue = value; }
		}

		public Material material
		{
			get { return mat; }
			set { mat = value; }
		}
	}

	public class GUIContent
	{
		internal string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public class GUIStyle
	{
		/// <summary>
		/// 8 pixels a character and 16 a line.
		/// </summary>
		public Vector2 CalcSize(GUIContent content)
		{
			string[] lines = (content.text == null ? "" : content.text).Split('\n');
			int longest = 0;
			foreach (string l in lines)
			{
				if (l.Length > longest)
				{
					longest = l.Length;
				}
			}
			// Unity measures text with the style's font, but this stub counts only characters and
			// lines, so "ab\ncde" gives 24 by 32.
			return new Vector2(longest * 8, lines.Length * 16);
		}
	}

	public class Camera : Component
	{
		public Rect pixelRect
		{
			get
			{
				Rect r = new Rect();
				r.width = Screen.width;
				r.height = Screen.height;
				return r;
			}
		}

		/// <summary>
		/// Unity casts the ray through the given screen point, but this stub ignores the position
		/// and always points straight down from the camera.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Ray ray = new Ray();
			ray.origin = transform.position;
			ray.direction = new Vector3(0, -1, 0);
			return ray;
		}
	}
}
