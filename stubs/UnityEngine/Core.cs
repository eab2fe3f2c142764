// Stand-in for the Unity engine's core types: maths, time, randomness, logging, the application, cameras, immediate-mode GUI and attributes.
using System;
using System.IO;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y) : this(x, y, 0)
		{
		}

		public static Vector3 one
		{
			get { return new Vector3(1, 1, 1); }
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 forward
		{
			get { return new Vector3(0, 0, 1); }
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public float sqrMagnitude
		{
			get { return x * x + y * y + z * z; }
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}
	}

	// A rotation kept as its angles about each axis, in degrees.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		/// <summary>
		/// The angles are kept exactly as given, whereas Unity's eulerAngles come back in the range
		/// 0 to 360.
		/// </summary>
		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion { eulerAngles = euler };
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 color)
		{
			return new Color(color.r / 255.0f, color.g / 255.0f, color.b / 255.0f, color.a / 255.0f);
		}
	}

	public struct Rect
	{
		/// <summary>
		/// The x and y arguments are dropped, so a Rect here has only a size; Unity's Rect keeps
		/// them as its position.
		/// </summary>
		public Rect(float x, float y, float width, float height)
		{
			this.width = width;
			this.height = height;
		}

		public float width { get; set; }

		public float height { get; set; }
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b) : this(r, g, b, 1)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
		}

		public static Color Lerp(Color a, Color b, float t)
		{
			return new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static float Abs(float value)
		{
			return Math.Abs(value);
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}

		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}

		public static int FloorToInt(float value)
		{
			return (int)Math.Floor(value);
		}

		public static int RoundToInt(float value)
		{
			return (int)Math.Round(value, MidpointRounding.ToEven);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp(t, 0, 1);
		}

		public static float Ceil(float value)
		{
			return (float)Math.Ceiling(value);
		}

		public static float Sin(float value)
		{
			return (float)Math.Sin(value);
		}
	}

	public enum WrapMode
	{
		Once,
		Loop,
		PingPong,
		ClampForever
	}

	// A curve eased in and out between two keys; outside them it clamps, loops or ping-pongs.
	public class AnimationCurve
	{
		private float timeStart;
		private float valueStart;
		private float timeEnd;
		private float valueEnd;

		public WrapMode preWrapMode { get; set; }

		public WrapMode postWrapMode { get; set; }

		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve { timeStart = timeStart, valueStart = valueStart, timeEnd = timeEnd, valueEnd = valueEnd };
		}

		public float Evaluate(float time)
		{
			float t = (time - timeStart) / (timeEnd - timeStart);
			WrapMode mode = t < 0 ? preWrapMode : postWrapMode;
			if (mode == WrapMode.Loop) {
				t -= (float)Math.Floor(t);
			} else if (mode == WrapMode.PingPong) {
				t = Math.Abs(t) % 2;
				t = t > 1 ? 2 - t : t;
			}
			t = Mathf.Clamp(t, 0, 1);
			return valueStart + (valueEnd - valueStart) * t * t * (3 - 2 * t);
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		public static int seed
		{
			// Seeding gives System.Random's sequence, so the numbers differ from those Unity draws
			// for the same seed.
			set { generator = new System.Random(value); }
		}

		// From 0 to 1, both included.
		public static float value
		{
			get { return generator.Next(0x1000001) / (float)0x1000000; }
		}

		// The maximum is excluded, unless it equals the minimum.
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		// Both ends included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }

		public static float unscaledDeltaTime { get; internal set; }

		public static int frameCount { get; internal set; }

		public static float timeScale { get; set; } = 1;
	}

	public static class Debug
	{
		/// <summary>
		/// Messages go to the standard error stream here rather than to Unity's console and log.
		/// </summary>
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogFormat(string format, params object[] args)
		{
			Console.Error.WriteLine(format, args);
		}

		public static void LogWarning(object message)
		{
			Console.Error.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}
	}

	// Immediate-mode GUI calls draw nothing here.
	public static class GUILayout
	{
		public static void BeginVertical()
		{
		}

		public static void Label(string text)
		{
		}

		public static void EndVertical()
		{
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1366 by 768 unless a test sets them; in Unity both are read-only and follow the
		/// window.
		/// </summary>
		public static int width { get; set; } = 1366;

		public static int height { get; set; } = 768;
	}

	public static class Application
	{
		public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

		// The folder the game keeps its files in between runs, under the user's home; tests point it at a folder of their own.
		public static string persistentDataPath { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PersistentData");

		/// <summary>
		/// Only stored; nothing here paces frames by it, as Unity does.
		/// </summary>
		public static int targetFrameRate { get; set; }

		// Set by Quit; the host program ends when it sees it.
		public static bool QuitRequested { get; set; }

		public static void Quit()
		{
			QuitRequested = true;
		}
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// Triggers are ignored here; Unity's Animator sets or clears the named parameter.
		/// </summary>
		public void SetTrigger(string name)
		{
		}

		public void ResetTrigger(string name)
		{
		}
	}

	public class Camera : Behaviour
	{
		public bool orthographic { get; set; } = true;

		public float orthographicSize { get; set; } = 5;
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, so values are lost when the process ends; Unity keeps them between
		/// runs.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<string, int> values = new System.Collections.Generic.Dictionary<string, int>();

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; private set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
