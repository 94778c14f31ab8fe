// Stands in for the Unity engine's player (UnityEngine): frames and script life, physics, time, input, GUI kept as text, the web page's calls and saved settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side: it runs the frames of the scene that Application loaded.</summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static int frames;
		static List<MonoBehaviour> waking;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// One frame: Start where a script has not started, FixedUpdate, the physics step, Update, the animation
		/// step, OnGUI; then the frame's destroys and a pending LoadLevel.
		/// </summary>
		public static void Frame()
		{
			foreach (var script in Components<MonoBehaviour>().ToList())
			{
				if (started.Add(script))
				{
					Send(script, "Start");
				}
			}
			SendAll("FixedUpdate");
			foreach (var body in Components<Rigidbody>().Where(b => b.useGravity && !b.asleep))
			{
				body.velocity += Vector3.up * (-9.81f * Time.deltaTime);
				body.transform.position += body.velocity * Time.deltaTime;
			}
			SendAll("Update");
			foreach (var animation in Components<Animation>())
			{
				animation.Step();
			}
			GUI.drawn.Clear();
			SendAll("OnGUI");
			Input.EndFrame();
			frames++;
			Flush();
			if (Application.pending != null)
			{
				Load(Application.pending);
				Flush();
			}
		}

		static void Flush()
		{
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
		}

		/// <summary>Destroys every object that is not kept, then builds the level with the host's builder and wakes its scripts.</summary>
		static void Load(string level)
		{
			Application.pending = null;
			objects.RemoveAll(o => !o.kept);
			Application.loadedLevelName = level;
			waking = new List<MonoBehaviour>();
			Application.levels[level]();
			var built = waking;
			waking = null;
			built.ForEach(Enter);
		}

		internal static IEnumerable<T> Components<T>() => objects.SelectMany(o => o.components.OfType<T>());

		/// <summary>A script enters the scene: Awake, then Main; while a scene is built, once it is whole.</summary>
		internal static void Enter(MonoBehaviour script)
		{
			if (waking != null)
			{
				waking.Add(script);
				return;
			}
			Send(script, "Awake");
			Send(script, "Main");
		}

		static void SendAll(string method)
		{
			foreach (var script in Components<MonoBehaviour>().ToList())
			{
				Send(script, method);
			}
		}

		/// <summary>Calls the method of that name, whatever its access; a script without one is skipped.</summary>
		internal static void Send(MonoBehaviour script, string method, params object[] args)
		{
			var key = (script.GetType(), method);
			if (!methods.TryGetValue(key, out var info))
			{
				methods[key] = info = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			info?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Physics
	{
		/// <summary>The nearest collider that the ray enters within maxDistance, on objects not on layer 2 (Ignore Raycast).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			foreach (var collider in Engine.Components<Collider>().Where(c => c.gameObject.layer != 2))
			{
				float enter = 0, exit = maxDistance;
				var axis = -1;
				for (int i = 0; i < 3; i++)
				{
					var offset = ray.origin[i] - collider.transform.position[i];
					var half = collider.size[i] / 2;
					if (ray.direction[i] == 0)
					{
						if (Math.Abs(offset) > half)
						{
							exit = -1;
						}
						continue;
					}
					float near = (-half - offset) / ray.direction[i], far = (half - offset) / ray.direction[i];
					if (near > far)
					{
						(near, far) = (far, near);
					}
					if (near > enter)
					{
						enter = near;
						axis = i;
					}
					exit = Math.Min(exit, far);
				}
				if (axis < 0 || enter > exit)
				{
					continue;
				}
				maxDistance = enter;
				var outward = -Math.Sign(ray.direction[axis]);
				hitInfo = new RaycastHit
				{
					point = ray.origin + ray.direction * enter,
					normal = new Vector3(axis == 0 ? outward : 0, axis == 1 ? outward : 0, axis == 2 ? outward : 0),
					collider = collider,
				};
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>A fixed step of 0.02 s a frame; no wall clock.</summary>
	public static class Time
	{
		public static float deltaTime => 0.02f;
		public static float time => Engine.frames * deltaTime;
	}

	/// <summary>The host presses, releases and clicks between frames.</summary>
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>();
		static HashSet<string> down = new HashSet<string>();
		static HashSet<string> up = new HashSet<string>();
		internal static (float x, float y)? click;

		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKeyDown(string name) => down.Contains(name);
		public static bool GetKeyUp(string name) => up.Contains(name);
		public static bool GetMouseButtonDown(int button) => button == 0 && click != null;

		public static void Press(string key)
		{
			held.Add(key);
			down.Add(key);
		}

		public static void Release(string key)
		{
			held.Remove(key);
			up.Add(key);
		}

		/// <summary>A left click at that point, in GUI pixels from the top left.</summary>
		public static void Click(float x, float y) => click = (x, y);

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			click = null;
		}
	}

	/// <summary>Nothing is drawn: what OnGUI draws in a frame is kept as lines of text.</summary>
	public static class GUI
	{
		public static Color color;
		public static List<string> drawn = new List<string>();

		public static void Label(Rect position, string text) => drawn.Add("Label " + position + " " + text);

		public static void Label(Rect position, Texture image) => drawn.Add("Label " + position + " " + image?.name);

		/// <summary>True in the frame of a click whose point lies inside it.</summary>
		public static bool Button(Rect position, string text)
		{
			drawn.Add("Button " + position + " " + text);
			return Input.click is var (x, y) && position.Contains(x, y);
		}
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 450;
		public static bool lockCursor;
	}

	/// <summary>The web page is not here: its calls are printed, and kept.</summary>
	public static class Application
	{
		/// <summary>The builders of the scenes, by name, that the host registers.</summary>
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static List<string> pageCalls = new List<string>();
		internal static string pending;

		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) => pending = name;

		public static void ExternalCall(string functionName, params object[] args) => ExternalEval(functionName + "(" + string.Join(", ", args) + ")");

		public static void ExternalEval(string script)
		{
			pageCalls.Add(script);
			Console.WriteLine("Page: " + script);
		}

		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
	}

	/// <summary>Kept in a plain text file in the current folder, a key=value line each.</summary>
	public static class PlayerPrefs
	{
		static string path = "PlayerPrefs.txt";

		static Dictionary<string, int> Read() => File.Exists(path)
			? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Read().GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			var values = Read();
			values[key] = value;
			File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void DrawLine(Vector3 start, Vector3 end)
		{
		}
	}
}
